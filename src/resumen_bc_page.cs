/*
 * Serves one request: webExecute takes the three key parts from the query string in order, loads
 * the component, runs Process0215 only for a POST, and then always renders. Rendering and reading
 * share one naming scheme. Each type block gets a four-digit suffix from its position, and each
 * amount line gets its own four digits followed by the block's, so every posted field names its
 * line. Fields such as nGXsfl_76_idx, sGXsfl_76_idx and the A and Z values carry state between the
 * methods, so they only hold for the pass that last set them.
 */
using System;
using System.Globalization;
using System.Web;
using GeneXus.Http;
using GeneXus.Utils;

namespace GeneXus.Programs
{
	/// <summary>
	/// The Resumen web form: resumen_bc.aspx?EmpresaId,yyyy-MM-dd,RepSecEnvio shows the saved summary
	/// of that key, one block per document type (grid 76) with its amount lines (grid 91, editable)
	/// and its used ranges (grid 134). A POST reads every amount line back with ReadRow0215; when no
	/// value is rejected the modified lines are saved through the Resumen business component.
	/// </summary>
	public partial class resumen_bc
	{
		private static readonly string[] sAmountCtl = {"REPTOTMNTNOGRV", "REPTOTMNTEXPYASIM", "REPTOTMNTIMPPERC", "REPTOTMNTIVAENSUSP", "REPTOTMNTIVATASAMIN", "REPTOTMNTIVATASABAS", "REPTOTMNTIVAOTRA",
			"REPMNTIVATASAMIN", "REPMNTIVATASABAS", "REPMNTIVAOTRA", "REPIVATASAMIN", "REPIVATASABAS", "REPTOTMNTTOTAL", "REPTOTMNTRETENIDO"};
		private static readonly string[] sAmountZ = {"Z117RepTotMntNoGrv", "Z118RepTotMntExpyAsim", "Z119RepTotMntImpPerc", "Z120RepTotMntIVAenSusp", "Z121RepTotMntIVATasaMin", "Z122RepTotMntIVATasaBas", "Z123RepTotMntIVAOtra",
			"Z124RepMntIVATasaMin", "Z125RepMntIVATasaBas", "Z126RepMntIVAOtra", "Z127RepIVATasaMin", "Z128RepIVATasaBas", "Z129RepTotMntTotal", "Z130RepTotMntRetenido"};
		private static readonly string[] sAmountTitle = {"TotMntNoGrv", "TotMntExpyAsim", "TotMntImpPerc", "TotMntIVAenSusp", "TotMntIVATasaMin", "TotMntIVATasaBas", "TotMntIVAOtra",
			"MntIVATasaMin", "MntIVATasaBas", "MntIVAOtra", "IVATasaMin", "IVATasaBas", "TotMntTotal", "TotMntRetenido"};

		public override void webExecute( )
		{
			AV8EmpresaId = (long)(context.localUtil.CToN( GetNextPar( ), ",", "."));
			AV9RepFechaResumen = context.localUtil.CToD( GetNextPar( ), 0);
			AV10RepSecEnvio = (short)(context.localUtil.CToN( GetNextPar( ), ",", "."));
			AV11Resumen_BC = new SdtResumen_BC(context);
			// This load comes before POST handling because Update0215 edits the lines of this
			// loaded component.
			AV11Resumen_BC.Load(AV8EmpresaId, AV9RepFechaResumen, AV10RepSecEnvio);
			if ( StringUtil.StrCmp(context.HttpContext.Request.HttpMethod, "POST") == 0 )
			{
				Process0215( );
			}
			RenderHtml( );
		}

		/// <summary>
		/// Reads the posted amount lines of every document type in the order they were rendered. A
		/// modified line is copied into the loaded component; the component is saved only when no
		/// value was rejected. The page then shows the summary as it is saved.
		/// </summary>
		protected void Process0215( )
		{
			// This is the type count RenderHtml wrote into the nRC_GXsfl_76 hidden field.
			nRC_GXsfl_76 = (short)(context.localUtil.CToN( cgiGet( "nRC_GXsfl_76"), ",", "."));
			nGXsfl_76_idx = 0;
			bGXsfl_91_Mod = false;
			while ( nGXsfl_76_idx < nRC_GXsfl_76 )
			{
				nGXsfl_76_idx = (short)(nGXsfl_76_idx+1);
				// Position 1 becomes "0001", the suffix RenderHtml gave the same block, so
				// REPTPOCMP_ and nRC_GXsfl_91_ are read back from that block's hidden fields.
				sGXsfl_76_idx = StringUtil.PadL( StringUtil.LTrim( StringUtil.Str( nGXsfl_76_idx, 4, 0)), 4, "0");
				A114RepTpoCmp = (short)(context.localUtil.CToN( cgiGet( "REPTPOCMP_"+sGXsfl_76_idx), ",", "."));
				nRC_GXsfl_91 = (short)(context.localUtil.CToN( cgiGet( "nRC_GXsfl_91_"+sGXsfl_76_idx), ",", "."));
				nGXsfl_91_idx = 0;
				// Nothing in this method advances nGXsfl_91_idx or sets nIsMod_15, so the loop
				// relies on ReadRow0215 for both.
				while ( nGXsfl_91_idx < nRC_GXsfl_91 )
				{
					ReadRow0215( );
					// Only lines whose nIsMod flag was set to 1 reach the component; the page's
					// gxMod script sets it when any cell of the line changes.
					if ( nIsMod_15 == 1 )
					{
						Update0215( );
					}
				}
			}
			// Saving also needs at least one line that Update0215 matched; a rejection on any line
			// blocks the save of all of them. The component's messages are added to the page's
			// message list.
			if ( ( AnyError == 0 ) && bGXsfl_91_Mod )
			{
				AV11Resumen_BC.Save();
				AV12messages = AV11Resumen_BC.GetMessages();
				for ( int i = 1 ; i <= AV12messages.Count ; i++ )
				{
					GX_msglist.addItem(((SdtMessages_Message)AV12messages.Item(i)).gxTpr_Description, 1, "");
				}
			}
			// Reloading drops every in-memory edit, including those of a blocked save, so posted
			// values are not shown back.
			AV11Resumen_BC.Load(AV8EmpresaId, AV9RepFechaResumen, AV10RepSecEnvio);
		}

		/// <summary>
		/// Copies the line just read into the component's line of the same type whose key is the
		/// line's previous key (Z115RepFecha, Z116RepCodSuc).
		/// </summary>
		protected void Update0215( )
		{
			for ( int i = 1 ; i <= AV11Resumen_BC.gxTpr_Tipocomp.Count ; i++ )
			{
				AV13TipoComp = (SdtResumen_BC_TipoComp)AV11Resumen_BC.gxTpr_Tipocomp.Item(i);
				// The loop condition also tests the type, so a type other than A114RepTpoCmp ends
				// without a single pass.
				for ( int j = 1 ; ( AV13TipoComp.gxTpr_Reptpocmp == A114RepTpoCmp ) && ( j <= AV13TipoComp.gxTpr_Montos.Count ) ; j++ )
				{
					AV14Montos = (SdtResumen_BC_TipoComp_Montos)AV13TipoComp.gxTpr_Montos.Item(j);
					// Matching on the old key lets the date and branch be edited. For example, a
					// line saved with branch 1 and changed to 2 posts Z116RepCodSuc 1 and
					// A116RepCodSuc 2, so the line with branch 1 is found and takes 2. Only the
					// first match is updated.
					if ( ( AV14Montos.gxTpr_Repfecha == Z115RepFecha ) && ( AV14Montos.gxTpr_Repcodsuc == Z116RepCodSuc ) )
					{
						AV14Montos.gxTpr_Repfecha = A115RepFecha;
						AV14Montos.gxTpr_Repcodsuc = A116RepCodSuc;
						AV14Montos.gxTpr_Reptotmntnogrv = A117RepTotMntNoGrv;
						AV14Montos.gxTpr_Reptotmntexpyasim = A118RepTotMntExpyAsim;
						AV14Montos.gxTpr_Reptotmntimpperc = A119RepTotMntImpPerc;
						AV14Montos.gxTpr_Reptotmntivaensusp = A120RepTotMntIVAenSusp;
						AV14Montos.gxTpr_Reptotmntivatasamin = A121RepTotMntIVATasaMin;
						AV14Montos.gxTpr_Reptotmntivatasabas = A122RepTotMntIVATasaBas;
						AV14Montos.gxTpr_Reptotmntivaotra = A123RepTotMntIVAOtra;
						AV14Montos.gxTpr_Repmntivatasamin = A124RepMntIVATasaMin;
						AV14Montos.gxTpr_Repmntivatasabas = A125RepMntIVATasaBas;
						AV14Montos.gxTpr_Repmntivaotra = A126RepMntIVAOtra;
						AV14Montos.gxTpr_Repivatasamin = A127RepIVATasaMin;
						AV14Montos.gxTpr_Repivatasabas = A128RepIVATasaBas;
						AV14Montos.gxTpr_Reptotmnttotal = A129RepTotMntTotal;
						AV14Montos.gxTpr_Reptotmntretenido = A130RepTotMntRetenido;
						// A modified line whose old key matches no line leaves this flag unset and
						// changes nothing.
						bGXsfl_91_Mod = true;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Writes the page: the messages, one block per document type with its amount lines and
		/// used ranges, each grid's row count, and the focus on the control the request chose.
		/// </summary>
		protected void RenderHtml( )
		{
			// gxMod sets the first element named nIsMod_15_ plus the line suffix to 1.
			context.WriteHtmlText( "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>Resumen</title><script>function gxMod(k){document.getElementsByName('nIsMod_15_'+k)[0].value='1';}</script></head><body>");
			context.WriteHtmlText( "<form method=\"post\"><h1>Resumen " + AV8EmpresaId + " " + AV9RepFechaResumen.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + " " + AV10RepSecEnvio + "</h1><ul class=\"ErrorViewer\">");
			foreach ( string sMessage in GX_msglist.Items )
			{
				context.WriteHtmlText( "<li>" + HttpUtility.HtmlEncode( sMessage) + "</li>");
			}
			context.WriteHtmlText( "</ul>");
			// The counters restart here because Process0215 used the same fields; blocks are
			// numbered from 1 again in the same order.
			nGXsfl_76_idx = 0;
			for ( int i = 1 ; i <= AV11Resumen_BC.gxTpr_Tipocomp.Count ; i++ )
			{
				AV13TipoComp = (SdtResumen_BC_TipoComp)AV11Resumen_BC.gxTpr_Tipocomp.Item(i);
				nGXsfl_76_idx = (short)(nGXsfl_76_idx+1);
				sGXsfl_76_idx = StringUtil.PadL( StringUtil.LTrim( StringUtil.Str( nGXsfl_76_idx, 4, 0)), 4, "0");
				// The hidden type value lets Process0215 match lines by RepTpoCmp, while the block
				// position only forms the field names.
				context.WriteHtmlText( "<h2>TipoComp " + AV13TipoComp.gxTpr_Reptpocmp + "</h2>" + GxHidden( "REPTPOCMP_"+sGXsfl_76_idx, AV13TipoComp.gxTpr_Reptpocmp.ToString()) + "<table><tr><th>Fecha</th><th>CodSuc</th><th>" + string.Join( "</th><th>", sAmountTitle) + "</th></tr>");
				nGXsfl_91_idx = 0;
				for ( int j = 1 ; j <= AV13TipoComp.gxTpr_Montos.Count ; j++ )
				{
					SendRow0215( (SdtResumen_BC_TipoComp_Montos)AV13TipoComp.gxTpr_Montos.Item(j));
				}
				// The line count is written after the lines because SendRow0215 increments
				// nGXsfl_91_idx once per line; the block suffix keeps each block's count separate.
				context.WriteHtmlText( "</table>" + GxHidden( "nRC_GXsfl_91_"+sGXsfl_76_idx, nGXsfl_91_idx.ToString()) + "<table><tr><th>Serie</th><th>NroDesde</th><th>NroHasta</th></tr>");
				nGXsfl_134_idx = 0;
				for ( int j = 1 ; j <= AV13TipoComp.gxTpr_Rangoutil.Count ; j++ )
				{
					AV15RangoUtil = (SdtResumen_BC_TipoComp_RangoUtil)AV13TipoComp.gxTpr_Rangoutil.Item(j);
					// SendRow0216 writes these three fields, so they are set for each range before
					// AddRow0216. Process0215 reads none of the range fields back.
					A131RDUSerie = AV15RangoUtil.gxTpr_Rduserie;
					A132RDUNroDesde = AV15RangoUtil.gxTpr_Rdunrodesde;
					A133RDUNroHasta = AV15RangoUtil.gxTpr_Rdunrohasta;
					AddRow0216( ) ;
				}
				context.WriteHtmlText( "</table>");
			}
			// nGXsfl_76_idx now equals the number of blocks written, and this is the count
			// Process0215 loops over.
			context.WriteHtmlText( GxHidden( "nRC_GXsfl_76", nGXsfl_76_idx.ToString()) + "<input type=\"submit\" name=\"BTN_ENTER\" value=\"Confirmar\"></form>");
			GX_FocusControl = context.httpAjaxContext.GetAttri( "GX_FocusControl");
			if ( ! String.IsNullOrEmpty( GX_FocusControl) )
			{
				// The control id is JavaScript-string-encoded, since it comes from the request and
				// sits inside a quoted script literal.
				context.WriteHtmlText( "<script>document.getElementById('" + HttpUtility.JavaScriptStringEncode( GX_FocusControl) + "').focus();</script>");
			}
			context.WriteHtmlText( "</body></html>");
		}

		/// <summary>
		/// Writes one amount line with the control names ReadRow0215 reads back: each value, its
		/// Enabled and previous (Z) hidden fields, and the row-state flags.
		/// </summary>
		protected void SendRow0215( SdtResumen_BC_TipoComp_Montos AV14Montos )
		{
			decimal[] nValues = {AV14Montos.gxTpr_Reptotmntnogrv, AV14Montos.gxTpr_Reptotmntexpyasim, AV14Montos.gxTpr_Reptotmntimpperc, AV14Montos.gxTpr_Reptotmntivaensusp, AV14Montos.gxTpr_Reptotmntivatasamin, AV14Montos.gxTpr_Reptotmntivatasabas, AV14Montos.gxTpr_Reptotmntivaotra,
				AV14Montos.gxTpr_Repmntivatasamin, AV14Montos.gxTpr_Repmntivatasabas, AV14Montos.gxTpr_Repmntivaotra, AV14Montos.gxTpr_Repivatasamin, AV14Montos.gxTpr_Repivatasabas, AV14Montos.gxTpr_Reptotmnttotal, AV14Montos.gxTpr_Reptotmntretenido};
			nGXsfl_91_idx = (short)(nGXsfl_91_idx+1);
			// The suffix is the line index followed by the block's suffix, both four digits, so
			// the second line of the third block gets "00020003".
			sGXsfl_91_idx = StringUtil.PadL( StringUtil.LTrim( StringUtil.Str( nGXsfl_91_idx, 4, 0)), 4, "0") + sGXsfl_76_idx;
			context.WriteHtmlText( "<tr>");
			// The date is shown as dd/MM/yyyy, but its old-key hidden field holds yyyy/MM/dd.
			SendCell0215( "REPFECHA", "Z115RepFecha", AV14Montos.gxTpr_Repfecha.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), AV14Montos.gxTpr_Repfecha.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture));
			SendCell0215( "REPCODSUC", "Z116RepCodSuc", AV14Montos.gxTpr_Repcodsuc.ToString(), AV14Montos.gxTpr_Repcodsuc.ToString());
			for ( int i = 0 ; i < nValues.Length ; i++ )
			{
				// InvariantCulture makes the decimal separator a point under any server culture,
				// and each Z field starts equal to the shown value.
				SendCell0215( sAmountCtl[i], sAmountZ[i], nValues[i].ToString(CultureInfo.InvariantCulture), nValues[i].ToString(CultureInfo.InvariantCulture));
			}
			// Each line starts as existing, not deleted and not modified; only the gxMod script
			// changes the modified flag.
			context.WriteHtmlText( GxHidden( "nRcdDeleted_15_"+sGXsfl_91_idx, "0") + GxHidden( "nRcdExists_15_"+sGXsfl_91_idx, "1") + GxHidden( "nIsMod_15_"+sGXsfl_91_idx, "0") + "</tr>");
		}

		/// <summary>
		/// Each editable cell writes three fields with the same suffix: the value, an Enabled flag
		/// set to 1, and the Z field holding the value as rendered. A change event on the value
		/// calls gxMod for the line.
		/// </summary>
		private void SendCell0215( string sCtlName ,
		                           string sZName ,
		                           string sValue ,
		                           string sZValue )
		{
			context.WriteHtmlText( "<td><input type=\"text\" id=\"" + sCtlName + "_" + sGXsfl_91_idx + "\" name=\"" + sCtlName + "_" + sGXsfl_91_idx + "\" value=\"" + HttpUtility.HtmlAttributeEncode( sValue) + "\" onchange=\"gxMod('" + sGXsfl_91_idx + "')\">"
				+ GxHidden( sCtlName + "_" + sGXsfl_91_idx + "Enabled", "1") + GxHidden( sZName + "_" + sGXsfl_91_idx, sZValue) + "</td>");
		}

		/// <summary>Writes the used range row that AddRow0216 named: series, first and last number.</summary>
		protected void SendRow0216( )
		{
			// These cells are readonly and named by the edt Internalname fields rather than the
			// line suffix.
			context.WriteHtmlText( "<tr><td><input type=\"text\" readonly id=\"" + edtRDUSerie_Internalname + "\" name=\"" + edtRDUSerie_Internalname + "\" value=\"" + HttpUtility.HtmlAttributeEncode( A131RDUSerie) + "\"></td>"
				+ "<td><input type=\"text\" readonly id=\"" + edtRDUNroDesde_Internalname + "\" name=\"" + edtRDUNroDesde_Internalname + "\" value=\"" + A132RDUNroDesde + "\"></td>"
				+ "<td><input type=\"text\" readonly id=\"" + edtRDUNroHasta_Internalname + "\" name=\"" + edtRDUNroHasta_Internalname + "\" value=\"" + A133RDUNroHasta + "\"></td></tr>");
		}

		/// <summary>
		/// Only the value is attribute-encoded; the name is written as given, so callers pass names
		/// they build themselves.
		/// </summary>
		private static string GxHidden( string sName ,
		                                string sValue )
		{
			return "<input type=\"hidden\" name=\"" + sName + "\" value=\"" + HttpUtility.HtmlAttributeEncode( sValue) + "\">" ;
		}

		private short nRC_GXsfl_76 ;
		private short nRC_GXsfl_91 ;
		private short nGXsfl_76_idx ;
		private short A114RepTpoCmp ;
		private short AV10RepSecEnvio ;
		private int A132RDUNroDesde ;
		private int A133RDUNroHasta ;
		private long AV8EmpresaId ;
		private string A131RDUSerie ;
		private DateTime AV9RepFechaResumen ;
		/// <summary>
		/// Reset at the start of each Process0215 and set only by Update0215 when a posted line
		/// matched a component line.
		/// </summary>
		private bool bGXsfl_91_Mod ;
		private IGxCollection AV12messages ;
		private SdtResumen_BC AV11Resumen_BC ;
		private SdtResumen_BC_TipoComp AV13TipoComp ;
		private SdtResumen_BC_TipoComp_Montos AV14Montos ;
		private SdtResumen_BC_TipoComp_RangoUtil AV15RangoUtil ;
	}
}
