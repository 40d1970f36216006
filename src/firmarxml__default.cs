/*
 * Holds the single cursor firmarxml runs: P000J2 reads the certificate path and password of one
 * Empresa row by EmpresaId, and getResults copies columns 1 and 2 into the first and second
 * buffers in that order.
 */
using System;
using GeneXus.Data.NTier;

namespace GeneXus.Programs {
public class firmarxml__default : DataStoreHelperBase, IDataStoreHelper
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
	   // def is static and filled only while null, so every instance shares one definition set.
	   if ( def == null )
	   {
		  Object[] prmP000J2;
		  prmP000J2 = new Object[] {
		   new ParDef("EmpresaId",GXType.Int64,10,0)
		  };
		  def = new CursorDef[] {
		   new CursorDef("P000J2", "SELECT [EmpresaCertificado], [EmpresaCertificadoClave] FROM [Empresa] WHERE [EmpresaId] = @EmpresaId",false, GxErrorMask.GX_NOMASK, false, this,prmP000J2,1, GxCacheFrequency.OFF ,false,false )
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
	            ((string[]) buf[1])[0] = rslt.getVarchar(2);
	            return;
	   }
	}

}

}
