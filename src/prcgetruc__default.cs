/*
 * Defines cursor P000F2, which selects EmpresaRUC from Empresa for one EmpresaId, and getResults
 * reads column 1 as a long into the first buffer.
 */
using System;
using GeneXus.Data.NTier;

namespace GeneXus.Programs {
public class prcgetruc__default : DataStoreHelperBase, IDataStoreHelper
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
	   // def is static and built once, on the first call that finds it null.
	   if ( def == null )
	   {
		  Object[] prmP000F2;
		  prmP000F2 = new Object[] {
		   new ParDef("EmpresaId",GXType.Int64,10,0)
		  };
		  def = new CursorDef[] {
		   new CursorDef("P000F2", "SELECT [EmpresaRUC] FROM [Empresa] WHERE [EmpresaId] = @EmpresaId",false, GxErrorMask.GX_NOMASK, false, this,prmP000F2,1, GxCacheFrequency.OFF ,false,false )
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
	            ((long[]) buf[0])[0] = rslt.getLong(1);
	            return;
	   }
	}

}

}
