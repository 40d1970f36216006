/*
 * Defines the SQL of the Resumen business component's cursors and how the read cursors fill their
 * buffers. The header, the per-type rows and the three per-type child tables all share the key
 * EmpresaId, RepFechaResumen, RepSecEnvio, and the child tables add RepTpoCmp. getCursors wraps
 * the five SELECTs in ForEachCursor and every other statement in UpdateCursor, and an entry's
 * array position is the cursor number a caller passes. getResults follows each SELECT's column
 * order.
 */
using System;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;

namespace GeneXus.Programs {
/// <summary>
/// Cursor definitions and row readers of the Resumen business component: index 0..4 insert each
/// level, 5..9 read each level, 10 updates the header, 11..14 delete the rows under a header, and
/// 15..17 open, keep and undo the savepoint that makes one Save all or nothing.
/// </summary>
public class resumen_bc__default : DataStoreHelperBase, IDataStoreHelper
{
	public ICursor[] getCursors( )
	{
		cursorDefinitions();
		return new Cursor[] {
		 new UpdateCursor(def[0]) ,new UpdateCursor(def[1]) ,new UpdateCursor(def[2]) ,new UpdateCursor(def[3]) ,new UpdateCursor(def[4])
		,new ForEachCursor(def[5]) ,new ForEachCursor(def[6]) ,new ForEachCursor(def[7]) ,new ForEachCursor(def[8]) ,new ForEachCursor(def[9])
		,new UpdateCursor(def[10]) ,new UpdateCursor(def[11]) ,new UpdateCursor(def[12]) ,new UpdateCursor(def[13]) ,new UpdateCursor(def[14])
		,new UpdateCursor(def[15]) ,new UpdateCursor(def[16]) ,new UpdateCursor(def[17])
	 };
	}

	private static CursorDef[] def;
	private void cursorDefinitions( )
	{
	   if ( def == null )
	   {
		  // sKey is the three-part key used by every read, the header update and the deletes.
		  const string sKey = "[EmpresaId] = @EmpresaId AND [RepFechaResumen] = @RepFechaResumen AND [RepSecEnvio] = @RepSecEnvio";
		  Object[] prmBC000F7;
		  prmBC000F7 = new Object[] {
		   new ParDef("EmpresaId",GXType.Int64,10,0) ,
		   new ParDef("RepFechaResumen",GXType.Date,8,0) ,
		   new ParDef("RepSecEnvio",GXType.Int16,4,0)
		  };
		  // The three key ParDef objects of prmBC000F7 are reused as the first entries here and in
		  // every other list; F3 to F6 also take RepTpoCmp from prmBC000F9[3].
		  Object[] prmBC000F2;
		  prmBC000F2 = new Object[] {
		   prmBC000F7[0] ,prmBC000F7[1] ,prmBC000F7[2] ,
		   new ParDef("RepRUCEmisor",GXType.Int64,12,0) ,
		   new ParDef("RepIDEmisor",GXType.Int16,4,0) ,
		   new ParDef("RepFechaFirma",GXType.DateTime,10,8) ,
		   new ParDef("RepCantidadComprobantes",GXType.Int64,10,0)
		  };
		  Object[] prmBC000F9;
		  prmBC000F9 = new Object[] {
		   prmBC000F7[0] ,prmBC000F7[1] ,prmBC000F7[2] ,
		   new ParDef("RepTpoCmp",GXType.Int16,4,0)
		  };
		  Object[] prmBC000F3;
		  prmBC000F3 = new Object[] {
		   prmBC000F7[0] ,prmBC000F7[1] ,prmBC000F7[2] ,prmBC000F9[3] ,
		   new ParDef("RepCantDocsUtil",GXType.Int64,10,0) ,
		   new ParDef("RepCantDocsAnulados",GXType.Int64,10,0) ,
		   new ParDef("RepCantDocsEmi",GXType.Int64,10,0)
		  };
		  // Amounts are declared with 17 digits and 2 decimals and the two rates with 6 and 3;
		  // this list follows the column order of the BC000F4 INSERT exactly.
		  Object[] prmBC000F4;
		  prmBC000F4 = new Object[] {
		   prmBC000F7[0] ,prmBC000F7[1] ,prmBC000F7[2] ,prmBC000F9[3] ,
		   new ParDef("RepFecha",GXType.Date,8,0) ,
		   new ParDef("RepCodSuc",GXType.Int16,4,0) ,
		   new ParDef("RepTotMntNoGrv",GXType.Decimal,17,2) ,
		   new ParDef("RepTotMntExpyAsim",GXType.Decimal,17,2) ,
		   new ParDef("RepTotMntImpPerc",GXType.Decimal,17,2) ,
		   new ParDef("RepTotMntIVAenSusp",GXType.Decimal,17,2) ,
		   new ParDef("RepTotMntIVATasaMin",GXType.Decimal,17,2) ,
		   new ParDef("RepTotMntIVATasaBas",GXType.Decimal,17,2) ,
		   new ParDef("RepTotMntIVAOtra",GXType.Decimal,17,2) ,
		   new ParDef("RepMntIVATasaMin",GXType.Decimal,17,2) ,
		   new ParDef("RepMntIVATasaBas",GXType.Decimal,17,2) ,
		   new ParDef("RepMntIVAOtra",GXType.Decimal,17,2) ,
		   new ParDef("RepIVATasaMin",GXType.Decimal,6,3) ,
		   new ParDef("RepIVATasaBas",GXType.Decimal,6,3) ,
		   new ParDef("RepTotMntTotal",GXType.Decimal,17,2) ,
		   new ParDef("RepTotMntRetenido",GXType.Decimal,17,2)
		  };
		  Object[] prmBC000F5;
		  prmBC000F5 = new Object[] {
		   prmBC000F7[0] ,prmBC000F7[1] ,prmBC000F7[2] ,prmBC000F9[3] ,
		   new ParDef("RDUSerie",GXType.VarChar,2,0) ,
		   new ParDef("RDUNroDesde",GXType.Int32,7,0) ,
		   new ParDef("RDUNroHasta",GXType.Int32,7,0)
		  };
		  Object[] prmBC000F6;
		  prmBC000F6 = new Object[] {
		   prmBC000F7[0] ,prmBC000F7[1] ,prmBC000F7[2] ,prmBC000F9[3] ,
		   new ParDef("RDASerie",GXType.VarChar,2,0) ,
		   new ParDef("RDANroDesde",GXType.Int32,7,0) ,
		   new ParDef("RDANroHasta",GXType.Int32,7,0)
		  };
		  // Indexes 0 to 4 insert into Resumen, ResumenTipoComp, ResumenTipoCompMontos,
		  // ResumenTipoCompRangoUtil and ResumenTipoCompRangoAnul in that order. The reads sort
		  // types by RepTpoCmp, amount lines by date and branch, and ranges by first number and
		  // then series. The deletes clear the three child tables before ResumenTipoComp, and none
		  // of them touches the Resumen header row. All three savepoint statements name the same
		  // savepoint and take no parameters.
		  def = new CursorDef[] {
		   new CursorDef("BC000F2", "INSERT INTO [Resumen]([EmpresaId], [RepFechaResumen], [RepSecEnvio], [RepRUCEmisor], [RepIDEmisor], [RepFechaFirma], [RepCantidadComprobantes]) VALUES(@EmpresaId, @RepFechaResumen, @RepSecEnvio, @RepRUCEmisor, @RepIDEmisor, @RepFechaFirma, @RepCantidadComprobantes)", GxErrorMask.GX_NOMASK,prmBC000F2)
		  ,new CursorDef("BC000F3", "INSERT INTO [ResumenTipoComp]([EmpresaId], [RepFechaResumen], [RepSecEnvio], [RepTpoCmp], [RepCantDocsUtil], [RepCantDocsAnulados], [RepCantDocsEmi]) VALUES(@EmpresaId, @RepFechaResumen, @RepSecEnvio, @RepTpoCmp, @RepCantDocsUtil, @RepCantDocsAnulados, @RepCantDocsEmi)", GxErrorMask.GX_NOMASK,prmBC000F3)
		  ,new CursorDef("BC000F4", "INSERT INTO [ResumenTipoCompMontos]([EmpresaId], [RepFechaResumen], [RepSecEnvio], [RepTpoCmp], [RepFecha], [RepCodSuc], [RepTotMntNoGrv], [RepTotMntExpyAsim], [RepTotMntImpPerc], [RepTotMntIVAenSusp], [RepTotMntIVATasaMin], [RepTotMntIVATasaBas], [RepTotMntIVAOtra], [RepMntIVATasaMin], [RepMntIVATasaBas], [RepMntIVAOtra], [RepIVATasaMin], [RepIVATasaBas], [RepTotMntTotal], [RepTotMntRetenido]) VALUES(@EmpresaId, @RepFechaResumen, @RepSecEnvio, @RepTpoCmp, @RepFecha, @RepCodSuc, @RepTotMntNoGrv, @RepTotMntExpyAsim, @RepTotMntImpPerc, @RepTotMntIVAenSusp, @RepTotMntIVATasaMin, @RepTotMntIVATasaBas, @RepTotMntIVAOtra, @RepMntIVATasaMin, @RepMntIVATasaBas, @RepMntIVAOtra, @RepIVATasaMin, @RepIVATasaBas, @RepTotMntTotal, @RepTotMntRetenido)", GxErrorMask.GX_NOMASK,prmBC000F4)
		  ,new CursorDef("BC000F5", "INSERT INTO [ResumenTipoCompRangoUtil]([EmpresaId], [RepFechaResumen], [RepSecEnvio], [RepTpoCmp], [RDUSerie], [RDUNroDesde], [RDUNroHasta]) VALUES(@EmpresaId, @RepFechaResumen, @RepSecEnvio, @RepTpoCmp, @RDUSerie, @RDUNroDesde, @RDUNroHasta)", GxErrorMask.GX_NOMASK,prmBC000F5)
		  ,new CursorDef("BC000F6", "INSERT INTO [ResumenTipoCompRangoAnul]([EmpresaId], [RepFechaResumen], [RepSecEnvio], [RepTpoCmp], [RDASerie], [RDANroDesde], [RDANroHasta]) VALUES(@EmpresaId, @RepFechaResumen, @RepSecEnvio, @RepTpoCmp, @RDASerie, @RDANroDesde, @RDANroHasta)", GxErrorMask.GX_NOMASK,prmBC000F6)
		  ,new CursorDef("BC000F7", "SELECT [RepRUCEmisor], [RepIDEmisor], [RepFechaFirma], [RepCantidadComprobantes] FROM [Resumen] WHERE " + sKey, GxErrorMask.GX_NOMASK,prmBC000F7)
		  ,new CursorDef("BC000F8", "SELECT [RepTpoCmp], [RepCantDocsUtil], [RepCantDocsAnulados], [RepCantDocsEmi] FROM [ResumenTipoComp] WHERE " + sKey + " ORDER BY [RepTpoCmp]", GxErrorMask.GX_NOMASK,prmBC000F7)
		  ,new CursorDef("BC000F9", "SELECT [RepFecha], [RepCodSuc], [RepTotMntNoGrv], [RepTotMntExpyAsim], [RepTotMntImpPerc], [RepTotMntIVAenSusp], [RepTotMntIVATasaMin], [RepTotMntIVATasaBas], [RepTotMntIVAOtra], [RepMntIVATasaMin], [RepMntIVATasaBas], [RepMntIVAOtra], [RepIVATasaMin], [RepIVATasaBas], [RepTotMntTotal], [RepTotMntRetenido] FROM [ResumenTipoCompMontos] WHERE " + sKey + " AND [RepTpoCmp] = @RepTpoCmp ORDER BY [RepFecha], [RepCodSuc]", GxErrorMask.GX_NOMASK,prmBC000F9)
		  ,new CursorDef("BC000F10", "SELECT [RDUSerie], [RDUNroDesde], [RDUNroHasta] FROM [ResumenTipoCompRangoUtil] WHERE " + sKey + " AND [RepTpoCmp] = @RepTpoCmp ORDER BY [RDUNroDesde], [RDUSerie]", GxErrorMask.GX_NOMASK,prmBC000F9)
		  ,new CursorDef("BC000F11", "SELECT [RDASerie], [RDANroDesde], [RDANroHasta] FROM [ResumenTipoCompRangoAnul] WHERE " + sKey + " AND [RepTpoCmp] = @RepTpoCmp ORDER BY [RDANroDesde], [RDASerie]", GxErrorMask.GX_NOMASK,prmBC000F9)
		  ,new CursorDef("BC000F12", "UPDATE [Resumen] SET [RepRUCEmisor]=@RepRUCEmisor, [RepIDEmisor]=@RepIDEmisor, [RepFechaFirma]=@RepFechaFirma, [RepCantidadComprobantes]=@RepCantidadComprobantes WHERE " + sKey, GxErrorMask.GX_NOMASK,prmBC000F2)
		  ,new CursorDef("BC000F13", "DELETE FROM [ResumenTipoCompMontos] WHERE " + sKey, GxErrorMask.GX_NOMASK,prmBC000F7)
		  ,new CursorDef("BC000F14", "DELETE FROM [ResumenTipoCompRangoUtil] WHERE " + sKey, GxErrorMask.GX_NOMASK,prmBC000F7)
		  ,new CursorDef("BC000F15", "DELETE FROM [ResumenTipoCompRangoAnul] WHERE " + sKey, GxErrorMask.GX_NOMASK,prmBC000F7)
		  ,new CursorDef("BC000F16", "DELETE FROM [ResumenTipoComp] WHERE " + sKey, GxErrorMask.GX_NOMASK,prmBC000F7)
		  ,new CursorDef("BC000F17", "SAVEPOINT [Resumen]", GxErrorMask.GX_NOMASK,new Object[] {})
		  ,new CursorDef("BC000F18", "RELEASE [Resumen]", GxErrorMask.GX_NOMASK,new Object[] {})
		  ,new CursorDef("BC000F19", "ROLLBACK TO [Resumen]", GxErrorMask.GX_NOMASK,new Object[] {})
		  };
	   }
	}

	/// <summary>
	/// Only the read cursors 5 to 9 have cases; any other index returns without touching buf. Each
	/// case writes element 0 of a buffer array, and the column read is one higher than the buffer
	/// index.
	/// </summary>
	public void getResults( int cursor ,
	                        IFieldGetter rslt ,
	                        Object[] buf )
	{
	   switch ( cursor )
	   {
	         // Header row: the RUC and the document count as long, RepIDEmisor as short, and
	         // RepFechaFirma through getGXDateTime because it is declared DateTime.
	         case 5 :
	            ((long[]) buf[0])[0] = rslt.getLong(1);
	            ((short[]) buf[1])[0] = rslt.getShort(2);
	            ((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
	            ((long[]) buf[3])[0] = rslt.getLong(4);
	            return;
	         case 6 :
	            ((short[]) buf[0])[0] = rslt.getShort(1);
	            ((long[]) buf[1])[0] = rslt.getLong(2);
	            ((long[]) buf[2])[0] = rslt.getLong(3);
	            ((long[]) buf[3])[0] = rslt.getLong(4);
	            return;
	         // RepFecha is a Date column and is read with getGXDate; RepCodSuc is read as a short.
	         case 7 :
	            ((DateTime[]) buf[0])[0] = rslt.getGXDate(1);
	            ((short[]) buf[1])[0] = rslt.getShort(2);
	            // Buffers 2 to 15 receive the 14 decimal columns 3 to 16 in SELECT order: i = 2
	            // reads RepTotMntNoGrv and i = 15 reads RepTotMntRetenido. buf must therefore hold
	            // 16 arrays, and the amounts must stay contiguous in the SELECT.
	            for ( int i = 2 ; i < 16 ; i++ )
	            {
	               ((decimal[]) buf[i])[0] = rslt.getDecimal(i+1);
	            }
	            return;
	         // Cursors 8 and 9 share one reader because both SELECTs return series, first number
	         // and last number, in that order and with those types.
	         case 8 :
	         case 9 :
	            ((string[]) buf[0])[0] = rslt.getVarchar(1);
	            ((int[]) buf[1])[0] = rslt.getInt(2);
	            ((int[]) buf[2])[0] = rslt.getInt(3);
	            return;
	   }
	}

}

}
