/*
 * Defines cursor P000G2, which selects EmpresaSucursalPrincipal from Empresa for one EmpresaId,
 * and getResults reads column 1 as a short into the first buffer.
 */
using System;
using GeneXus.Data.NTier;

namespace GeneXus.Programs {
public class prcgetsucursalprincipal__default : DataStoreHelperBase, IDataStoreHelper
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
		  Object[] prmP000G2;
		  prmP000G2 = new Object[] {
		   new ParDef("EmpresaId",GXType.Int64,10,0)
		  };
		  def = new CursorDef[] {
		   new CursorDef("P000G2", "SELECT [EmpresaSucursalPrincipal] FROM [Empresa] WHERE [EmpresaId] = @EmpresaId",false, GxErrorMask.GX_NOMASK, false, this,prmP000G2,1, GxCacheFrequency.OFF ,false,false )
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
	            ((short[]) buf[0])[0] = rslt.getShort(1);
	            return;
	   }
	}

}

}
