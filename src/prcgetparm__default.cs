/*
 * Defines cursor P000E2, which selects ParametroValor from Parametros for an exact
 * ParametroCodigo, a VarChar of up to 40. getResults copies the first column into the caller's
 * string buffer.
 */
using System;
using GeneXus.Data.NTier;

namespace GeneXus.Programs {
public class prcgetparm__default : DataStoreHelperBase, IDataStoreHelper
{
	public ICursor[] getCursors( )
	{
		cursorDefinitions();
		return new Cursor[] {
		 new ForEachCursor(def[0])
	 };
	}

	private static CursorDef[] def;
	private void cursorDefinitions( )
	{
	   // The static def is filled only while null, so every instance shares one definition set.
	   if ( def == null )
	   {
		  Object[] prmP000E2;
		  prmP000E2 = new Object[] {
		   new ParDef("ParametroCodigo",GXType.VarChar,40,0)
		  };
		  def = new CursorDef[] {
		   new CursorDef("P000E2", "SELECT [ParametroValor] FROM [Parametros] WHERE [ParametroCodigo] = @ParametroCodigo",false, GxErrorMask.GX_NOMASK, false, this,prmP000E2,1, GxCacheFrequency.OFF ,false,false )
		  };
	   }
	}

	public void getResults( int cursor ,
	                        IFieldGetter rslt ,
	                        Object[] buf )
	{
	   switch ( cursor )
	   {
	         case 0 :
	            ((string[]) buf[0])[0] = rslt.getVarchar(1);
	            return;
	   }
	}

}

}
