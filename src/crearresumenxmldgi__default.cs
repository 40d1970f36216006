/*
 * Defines the three read cursors the summary procedure uses and copies each fetched row into its
 * buffers. Cursors 0 and 1 read number-usage rows for one company, type and calendar day, in state
 * 'O' and 'A' respectively, ordered by number then series. Cursor 2 reads document headers in
 * state 'A' marked fit for the summary, ordered with branch last so the procedure can group by
 * branch. Dates are compared by year, month and day, so any time part is ignored.
 */
using System;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;

namespace GeneXus.Programs {
/// <summary>
/// The shared definitions sit in a static array built on first use.
/// </summary>
public class crearresumenxmldgi__default : DataStoreHelperBase, IDataStoreHelper
{
	/// <summary>
	/// Builds the definitions if needed and wraps each in a ForEachCursor; the array index is the
	/// cursor number the procedure uses.
	/// </summary>
	public ICursor[] getCursors( )
	{
		cursorDefinitions();
		return new Cursor[] {
		 new ForEachCursor(def[0])
		,new ForEachCursor(def[1])
		,new ForEachCursor(def[2])
	 };
	}

	/// <summary>
	/// Static, so every instance shares one set of definitions.
	/// </summary>
	private static CursorDef[] def;
	private void cursorDefinitions( )
	{
	   // Built once; later calls reuse the existing array.
	   if ( def == null )
	   {
		  Object[] prmP000C2;
		  // Parameters are listed in the same order as the values the procedure passes to execute:
		  // company, type, date.
		  prmP000C2 = new Object[] {
		   new ParDef("EmpresaId",GXType.Int64,10,0) ,
		   new ParDef("CAETCFE",GXType.Int16,4,0) ,
		   new ParDef("ResumenPendienteFecha",GXType.Date,8,0)
		  };
		  Object[] prmP000C3;
		  prmP000C3 = new Object[] {
		   new ParDef("EmpresaId",GXType.Int64,10,0) ,
		   new ParDef("CAETCFE",GXType.Int16,4,0) ,
		   new ParDef("ResumenPendienteFecha",GXType.Date,8,0)
		  };
		  Object[] prmP000C4;
		  // Here the date comes before the type, matching the value order used for cursor 2.
		  prmP000C4 = new Object[] {
		   new ParDef("EmpresaId",GXType.Int64,10,0) ,
		   new ParDef("ResumenPendienteFecha",GXType.Date,8,0) ,
		   new ParDef("CAETCFE",GXType.Int16,4,0)
		  };
		  // The ORDER BY clauses matter: cursors 0 and 1 sort by number before series for range
		  // grouping, and cursor 2 sorts by branch last for the per-branch control break. The
		  // perception amount is read from FECabMntImpuestoPerc under the alias
		  // FETOTMntImpuestoPerc.
		  def = new CursorDef[] {
		   new CursorDef("P000C2", "SELECT [CAEUtilizadoFecha], [CAETCFE], [EmpresaId], [CAEUtilizadoNro], [CAESerie], [CAEUtilizadoEstado], [CAERucE], [CAEDNro] FROM [FECAEUtilizado] WITH (NOLOCK) WHERE ([EmpresaId] = @EmpresaId) AND (DATEPART( year, [CAEUtilizadoFecha]) = DATEPART( year, @ResumenPendienteFecha) and DATEPART( month, [CAEUtilizadoFecha]) = DATEPART( month, @ResumenPendienteFecha) and DATEPART( day, [CAEUtilizadoFecha]) = DATEPART( day, @ResumenPendienteFecha)) AND ([CAETCFE] = @CAETCFE) AND ([CAEUtilizadoEstado] = 'O') ORDER BY [EmpresaId], [CAEUtilizadoFecha], [CAETCFE] , [CAEUtilizadoNro], [CAESerie] ",true, GxErrorMask.GX_NOMASK, false, this,prmP000C2,100, GxCacheFrequency.OFF ,true,false )
		  ,new CursorDef("P000C3", "SELECT [CAEUtilizadoEstado], [CAEUtilizadoFecha], [CAETCFE], [EmpresaId], [CAEUtilizadoNro], [CAESerie], [CAERucE], [CAEDNro] FROM [FECAEUtilizado] WITH (NOLOCK) WHERE ([EmpresaId] = @EmpresaId) AND (DATEPART( year, [CAEUtilizadoFecha]) = DATEPART( year, @ResumenPendienteFecha) and DATEPART( month, [CAEUtilizadoFecha]) = DATEPART( month, @ResumenPendienteFecha) and DATEPART( day, [CAEUtilizadoFecha]) = DATEPART( day, @ResumenPendienteFecha)) AND ([CAETCFE] = @CAETCFE) AND ([CAEUtilizadoEstado] = 'A') ORDER BY [EmpresaId], [CAEUtilizadoFecha], [CAETCFE] , [CAEUtilizadoNro], [CAESerie] ",true, GxErrorMask.GX_NOMASK, false, this,prmP000C3,100, GxCacheFrequency.OFF ,true,false )
		  ,new CursorDef("P000C4", "SELECT T1.[FETOTTpoCambio], T1.[FETOTTpoMoneda], T1.[FETOTMntExpoyAsim], T1.[FETOTMntIVAOtra], T1.[FETOTMntIVATasaBasica], T1.[FETOTMntIVATasaMin], T1.[FETOTMntNetoIVAOtra], T1.[FETOTMntNetoIVATasaBasica], T1.[FETOTMntNetoIvaTasaMin], T1.[FETOTMntIVaenSusp], T1.[FECabMntImpuestoPerc] AS FETOTMntImpuestoPerc, T1.[FETOTMntNoGrv], T1.[FETOTIVATasaMin], T1.[FETOTIVATasaBasica], T1.[FETOTMntTotRetenido], T1.[FECabSuperaTope], T1.[FEIDDocFchEmis], T1.[FEEMICdgDGISucur], T1.[FECabAptaResumen], T1.[FEIDDocTipoCFE], T1.[FECabFechaResumen], T1.[EmpresaId], T1.[FEFechaAlta], T1.[FECabId] FROM [FECab] T1 WITH (NOLOCK) WHERE (T1.[EmpresaId] = @EmpresaId) AND (DATEPART( year, T1.[FECabFechaResumen]) = DATEPART( year, @ResumenPendienteFecha) and DATEPART( month, T1.[FECabFechaResumen]) = DATEPART( month, @ResumenPendienteFecha) and DATEPART( day, T1.[FECabFechaResumen]) = DATEPART( day, @ResumenPendienteFecha)) AND (T1.[FEIDDocTipoCFE] = @CAETCFE) AND (T1.[FECabEstado] = 'A') AND (T1.[FECabAptaResumen] = 1) ORDER BY T1.[EmpresaId], T1.[FECabFechaResumen], T1.[FEIDDocTipoCFE], T1.[FEEMICdgDGISucur] ",true, GxErrorMask.GX_NOMASK, false, this,prmP000C4,100, GxCacheFrequency.OFF ,true,false )
		  };
	   }
	}

	/// <summary>
	/// Copies the current row of the given cursor into buf: buf[i][0] receives the matching column,
	/// read with the getter for its type. The positions must match the buffer groups built in the
	/// procedure's initialize.
	/// </summary>
	public void getResults( int cursor ,
	                        IFieldGetter rslt ,
	                        Object[] buf )
	{
	   switch ( cursor )
	   {
	         // The eight columns are copied in SELECT order, starting with the usage date.
	         case 0 :
	            ((DateTime[]) buf[0])[0] = rslt.getGXDate(1);
	            ((short[]) buf[1])[0] = rslt.getShort(2);
	            ((long[]) buf[2])[0] = rslt.getLong(3);
	            ((int[]) buf[3])[0] = rslt.getInt(4);
	            ((string[]) buf[4])[0] = rslt.getVarchar(5);
	            ((string[]) buf[5])[0] = rslt.getVarchar(6);
	            ((long[]) buf[6])[0] = rslt.getLong(7);
	            ((int[]) buf[7])[0] = rslt.getInt(8);
	            return;
	         // Cursor 1 starts with the state column, so its positions differ from cursor 0 even
	         // though the columns are the same.
	         case 1 :
	            ((string[]) buf[0])[0] = rslt.getVarchar(1);
	            ((DateTime[]) buf[1])[0] = rslt.getGXDate(2);
	            ((short[]) buf[2])[0] = rslt.getShort(3);
	            ((long[]) buf[3])[0] = rslt.getLong(4);
	            ((int[]) buf[4])[0] = rslt.getInt(5);
	            ((string[]) buf[5])[0] = rslt.getVarchar(6);
	            ((long[]) buf[6])[0] = rslt.getLong(7);
	            ((int[]) buf[7])[0] = rslt.getInt(8);
	            return;
	         // Cursor 2 stores a wasNull flag after each of its first 21 columns, so values sit at
	         // even and flags at odd indexes up to buf[41]. The last three columns have no flag.
	         case 2 :
	            ((decimal[]) buf[0])[0] = rslt.getDecimal(1);
	            ((bool[]) buf[1])[0] = rslt.wasNull(1);
	            ((string[]) buf[2])[0] = rslt.getVarchar(2);
	            ((bool[]) buf[3])[0] = rslt.wasNull(2);
	            ((decimal[]) buf[4])[0] = rslt.getDecimal(3);
	            ((bool[]) buf[5])[0] = rslt.wasNull(3);
	            ((decimal[]) buf[6])[0] = rslt.getDecimal(4);
	            ((bool[]) buf[7])[0] = rslt.wasNull(4);
	            ((decimal[]) buf[8])[0] = rslt.getDecimal(5);
	            ((bool[]) buf[9])[0] = rslt.wasNull(5);
	            ((decimal[]) buf[10])[0] = rslt.getDecimal(6);
	            ((bool[]) buf[11])[0] = rslt.wasNull(6);
	            ((decimal[]) buf[12])[0] = rslt.getDecimal(7);
	            ((bool[]) buf[13])[0] = rslt.wasNull(7);
	            ((decimal[]) buf[14])[0] = rslt.getDecimal(8);
	            ((bool[]) buf[15])[0] = rslt.wasNull(8);
	            ((decimal[]) buf[16])[0] = rslt.getDecimal(9);
	            ((bool[]) buf[17])[0] = rslt.wasNull(9);
	            ((decimal[]) buf[18])[0] = rslt.getDecimal(10);
	            ((bool[]) buf[19])[0] = rslt.wasNull(10);
	            ((decimal[]) buf[20])[0] = rslt.getDecimal(11);
	            ((bool[]) buf[21])[0] = rslt.wasNull(11);
	            ((decimal[]) buf[22])[0] = rslt.getDecimal(12);
	            ((bool[]) buf[23])[0] = rslt.wasNull(12);
	            ((decimal[]) buf[24])[0] = rslt.getDecimal(13);
	            ((bool[]) buf[25])[0] = rslt.wasNull(13);
	            ((decimal[]) buf[26])[0] = rslt.getDecimal(14);
	            ((bool[]) buf[27])[0] = rslt.wasNull(14);
	            ((decimal[]) buf[28])[0] = rslt.getDecimal(15);
	            ((bool[]) buf[29])[0] = rslt.wasNull(15);
	            ((short[]) buf[30])[0] = rslt.getShort(16);
	            ((bool[]) buf[31])[0] = rslt.wasNull(16);
	            ((DateTime[]) buf[32])[0] = rslt.getGXDate(17);
	            ((bool[]) buf[33])[0] = rslt.wasNull(17);
	            ((short[]) buf[34])[0] = rslt.getShort(18);
	            ((bool[]) buf[35])[0] = rslt.wasNull(18);
	            ((short[]) buf[36])[0] = rslt.getShort(19);
	            ((bool[]) buf[37])[0] = rslt.wasNull(19);
	            ((short[]) buf[38])[0] = rslt.getShort(20);
	            ((bool[]) buf[39])[0] = rslt.wasNull(20);
	            ((DateTime[]) buf[40])[0] = rslt.getGXDate(21);
	            ((bool[]) buf[41])[0] = rslt.wasNull(21);
	            ((long[]) buf[42])[0] = rslt.getLong(22);
	            ((DateTime[]) buf[43])[0] = rslt.getGXDate(23);
	            ((long[]) buf[44])[0] = rslt.getLong(24);
	            return;
	   }
	}

}

}
