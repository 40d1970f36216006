/*
 * Defines cursor P000I2: the TasaIVABasica of TasaIVA rows whose date part is on or before @Fecha,
 * newest first. getResults copies column 1 into the first buffer.
 */
using System;
using GeneXus.Data.NTier;

namespace GeneXus.Programs {
public class prcgetivatasabasica__default : DataStoreHelperBase, IDataStoreHelper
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
	   // The static def is built only on the first call and is then shared by all instances.
	   if ( def == null )
	   {
		  Object[] prmP000I2;
		  prmP000I2 = new Object[] {
		   new ParDef("Fecha",GXType.Date,8,0)
		  };
		  def = new CursorDef[] {
		   new CursorDef("P000I2", "SELECT [TasaIVABasica] FROM [TasaIVA] WHERE date([TasaIVAFecha]) <= date(@Fecha) ORDER BY [TasaIVAFecha] DESC",false, GxErrorMask.GX_NOMASK, false, this,prmP000I2,1, GxCacheFrequency.OFF ,false,false )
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
	            ((decimal[]) buf[0])[0] = rslt.getDecimal(1);
	            return;
	   }
	}

}

}
