/*
 * Reads one posted row of the grid numbered 91 back into class fields: it validates each field of
 * the row and reports failures, then restores the previously posted Z-prefixed values and the
 * row-state flags. AddRow0216 does the matching bookkeeping for the grid numbered 134, then hands
 * the row to SendRow0216. Both grids share one naming scheme: a per-grid short counter gives the
 * row number, and a string suffix combines that number, zero-padded to four digits, with
 * sGXsfl_76_idx. Every posted control is looked up by its base name plus that suffix, so
 * sGXsfl_76_idx must hold the current suffix before either method runs.
 */
using GeneXus.Application;
using GeneXus.Metadata;
using System;
using System.Web.UI;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Utils;

namespace GeneXus.Programs
{
	public partial class resumen_bc : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Each call reads the next row, because the counter is advanced first. For every field it
		/// stores the validated value in the A-prefixed field, and on bad input it stores a default
		/// instead. An error does not stop the method, so all remaining fields are still read and
		/// every invalid field adds its own message.
		/// </summary>
		protected void ReadRow0215( )
		{
			nGXsfl_91_idx = (short)(nGXsfl_91_idx+1);
			// Worked example: with the counter at 3, Str gives "   3", LTrim gives "3", and PadL
			// gives "0003". With sGXsfl_76_idx = "0002", the suffix becomes "00030002".
			sGXsfl_91_idx = StringUtil.PadL( StringUtil.LTrim( StringUtil.Str( nGXsfl_91_idx, 4, 0)), 4, "0") + sGXsfl_76_idx;
			// Every control name gets the row suffix so that each row's inputs are distinct in the
			// posted form; for example, the date control of the row above is "REPFECHA_00030002".
			edtRepFecha_Internalname = "REPFECHA_"+sGXsfl_91_idx;
			edtRepCodSuc_Internalname = "REPCODSUC_"+sGXsfl_91_idx;
			edtRepTotMntNoGrv_Internalname = "REPTOTMNTNOGRV_"+sGXsfl_91_idx;
			edtRepTotMntExpyAsim_Internalname = "REPTOTMNTEXPYASIM_"+sGXsfl_91_idx;
			edtRepTotMntImpPerc_Internalname = "REPTOTMNTIMPPERC_"+sGXsfl_91_idx;
			edtRepTotMntIVAenSusp_Internalname = "REPTOTMNTIVAENSUSP_"+sGXsfl_91_idx;
			edtRepTotMntIVATasaMin_Internalname = "REPTOTMNTIVATASAMIN_"+sGXsfl_91_idx;
			edtRepTotMntIVATasaBas_Internalname = "REPTOTMNTIVATASABAS_"+sGXsfl_91_idx;
			edtRepTotMntIVAOtra_Internalname = "REPTOTMNTIVAOTRA_"+sGXsfl_91_idx;
			edtRepMntIVATasaMin_Internalname = "REPMNTIVATASAMIN_"+sGXsfl_91_idx;
			edtRepMntIVATasaBas_Internalname = "REPMNTIVATASABAS_"+sGXsfl_91_idx;
			edtRepMntIVAOtra_Internalname = "REPMNTIVAOTRA_"+sGXsfl_91_idx;
			edtRepIVATasaMin_Internalname = "REPIVATASAMIN_"+sGXsfl_91_idx;
			edtRepIVATasaBas_Internalname = "REPIVATASABAS_"+sGXsfl_91_idx;
			edtRepTotMntTotal_Internalname = "REPTOTMNTTOTAL_"+sGXsfl_91_idx;
			edtRepTotMntRetenido_Internalname = "REPTOTMNTRETENIDO_"+sGXsfl_91_idx;
			// Each enabled state is read from a posted value named after the control plus
			// "Enabled". It is parsed as a number and truncated to int by the cast, so an empty or
			// unparsable value yields whatever CToN returns for it.
			edtRepFecha_Enabled = (int)(context.localUtil.CToN( cgiGet( "REPFECHA_"+sGXsfl_91_idx+"Enabled"), ",", "."));
			edtRepCodSuc_Enabled = (int)(context.localUtil.CToN( cgiGet( "REPCODSUC_"+sGXsfl_91_idx+"Enabled"), ",", "."));
			edtRepTotMntNoGrv_Enabled = (int)(context.localUtil.CToN( cgiGet( "REPTOTMNTNOGRV_"+sGXsfl_91_idx+"Enabled"), ",", "."));
			edtRepTotMntExpyAsim_Enabled = (int)(context.localUtil.CToN( cgiGet( "REPTOTMNTEXPYASIM_"+sGXsfl_91_idx+"Enabled"), ",", "."));
			edtRepTotMntImpPerc_Enabled = (int)(context.localUtil.CToN( cgiGet( "REPTOTMNTIMPPERC_"+sGXsfl_91_idx+"Enabled"), ",", "."));
			edtRepTotMntIVAenSusp_Enabled = (int)(context.localUtil.CToN( cgiGet( "REPTOTMNTIVAENSUSP_"+sGXsfl_91_idx+"Enabled"), ",", "."));
			edtRepTotMntIVATasaMin_Enabled = (int)(context.localUtil.CToN( cgiGet( "REPTOTMNTIVATASAMIN_"+sGXsfl_91_idx+"Enabled"), ",", "."));
			edtRepTotMntIVATasaBas_Enabled = (int)(context.localUtil.CToN( cgiGet( "REPTOTMNTIVATASABAS_"+sGXsfl_91_idx+"Enabled"), ",", "."));
			edtRepTotMntIVAOtra_Enabled = (int)(context.localUtil.CToN( cgiGet( "REPTOTMNTIVAOTRA_"+sGXsfl_91_idx+"Enabled"), ",", "."));
			edtRepMntIVATasaMin_Enabled = (int)(context.localUtil.CToN( cgiGet( "REPMNTIVATASAMIN_"+sGXsfl_91_idx+"Enabled"), ",", "."));
			edtRepMntIVATasaBas_Enabled = (int)(context.localUtil.CToN( cgiGet( "REPMNTIVATASABAS_"+sGXsfl_91_idx+"Enabled"), ",", "."));
			edtRepMntIVAOtra_Enabled = (int)(context.localUtil.CToN( cgiGet( "REPMNTIVAOTRA_"+sGXsfl_91_idx+"Enabled"), ",", "."));
			edtRepIVATasaMin_Enabled = (int)(context.localUtil.CToN( cgiGet( "REPIVATASAMIN_"+sGXsfl_91_idx+"Enabled"), ",", "."));
			edtRepIVATasaBas_Enabled = (int)(context.localUtil.CToN( cgiGet( "REPIVATASABAS_"+sGXsfl_91_idx+"Enabled"), ",", "."));
			edtRepTotMntTotal_Enabled = (int)(context.localUtil.CToN( cgiGet( "REPTOTMNTTOTAL_"+sGXsfl_91_idx+"Enabled"), ",", "."));
			edtRepTotMntRetenido_Enabled = (int)(context.localUtil.CToN( cgiGet( "REPTOTMNTRETENIDO_"+sGXsfl_91_idx+"Enabled"), ",", "."));
			// VCDate returning 0 is the success test. The same format argument 2 is then used by
			// CToD to convert the text into the date.
			if ( context.localUtil.VCDate( cgiGet( edtRepFecha_Internalname), 2) == 0 )
			{
				A115RepFecha = context.localUtil.CToD( cgiGet( edtRepFecha_Internalname), 2);
			}
			else
			{
				// The date-format message is parameterised with the field's label. It is attached
				// to the "REPFECHA" base name, without the row suffix.
				GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[] {"B-10-Fecha de comprobante"}), 1, "REPFECHA");
				AnyError = 1;
				GX_FocusControl = edtRepFecha_Internalname;
				// The focus target is also sent in the Ajax response, so the client can move focus
				// to the failing control. Because every later failing field overwrites
				// GX_FocusControl, focus ends on the last invalid field of the row.
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
				wbErr = true;
				// DateTime.MinValue marks an unreadable date, so later code sees a defined value
				// instead of a stale one from an earlier row.
				A115RepFecha = DateTime.MinValue;
			}
			// The accepted range is 0 to 9999 inclusive, which fits in a short, so the cast below
			// cannot overflow. For example, "10000" or "-1" fails and stores 0. The text is parsed
			// anew for each comparison and again for the assignment.
			if ( ( context.localUtil.CToN( cgiGet( edtRepCodSuc_Internalname), ",", ".") >= 0) && ( context.localUtil.CToN( cgiGet( edtRepCodSuc_Internalname), ",", ".") <= 9999) )
			{
				A116RepCodSuc = (short)(context.localUtil.CToN( cgiGet( edtRepCodSuc_Internalname), ",", "."));
			}
			else
			{
				GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "REPCODSUC");
				AnyError = 1;
				GX_FocusControl = edtRepCodSuc_Internalname;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
				wbErr = true;
				A116RepCodSuc = 0;
			}
			// Amount fields accept 0 up to 999999999999999.99, that is, at most 15 integer digits.
			// Negative amounts are rejected. On success the full decimal from CToN is stored
			// without rounding. On failure the field becomes 0 and the generic bad-number message
			// is queued.
			if ( ( context.localUtil.CToN( cgiGet( edtRepTotMntNoGrv_Internalname), ",", ".") >= 0) && ( context.localUtil.CToN( cgiGet( edtRepTotMntNoGrv_Internalname), ",", ".") <= 999999999999999.99m ) )
			{
				A117RepTotMntNoGrv = context.localUtil.CToN( cgiGet( edtRepTotMntNoGrv_Internalname), ",", ".");
			}
			else
			{
				GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "REPTOTMNTNOGRV");
				AnyError = 1;
				GX_FocusControl = edtRepTotMntNoGrv_Internalname;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
				wbErr = true;
				A117RepTotMntNoGrv = 0;
			}
			// Same bounds and failure handling as the preceding amount field; only the control and
			// target field change.
			if ( ( context.localUtil.CToN( cgiGet( edtRepTotMntExpyAsim_Internalname), ",", ".") >= 0) && ( context.localUtil.CToN( cgiGet( edtRepTotMntExpyAsim_Internalname), ",", ".") <= 999999999999999.99m ) )
			{
				A118RepTotMntExpyAsim = context.localUtil.CToN( cgiGet( edtRepTotMntExpyAsim_Internalname), ",", ".");
			}
			else
			{
				GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "REPTOTMNTEXPYASIM");
				AnyError = 1;
				GX_FocusControl = edtRepTotMntExpyAsim_Internalname;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
				wbErr = true;
				A118RepTotMntExpyAsim = 0;
			}
			if ( ( context.localUtil.CToN( cgiGet( edtRepTotMntImpPerc_Internalname), ",", ".") >= 0) && ( context.localUtil.CToN( cgiGet( edtRepTotMntImpPerc_Internalname), ",", ".") <= 999999999999999.99m ) )
			{
				A119RepTotMntImpPerc = context.localUtil.CToN( cgiGet( edtRepTotMntImpPerc_Internalname), ",", ".");
			}
			else
			{
				GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "REPTOTMNTIMPPERC");
				AnyError = 1;
				GX_FocusControl = edtRepTotMntImpPerc_Internalname;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
				wbErr = true;
				A119RepTotMntImpPerc = 0;
			}
			if ( ( context.localUtil.CToN( cgiGet( edtRepTotMntIVAenSusp_Internalname), ",", ".") >= 0) && ( context.localUtil.CToN( cgiGet( edtRepTotMntIVAenSusp_Internalname), ",", ".") <= 999999999999999.99m ) )
			{
				A120RepTotMntIVAenSusp = context.localUtil.CToN( cgiGet( edtRepTotMntIVAenSusp_Internalname), ",", ".");
			}
			else
			{
				GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "REPTOTMNTIVAENSUSP");
				AnyError = 1;
				GX_FocusControl = edtRepTotMntIVAenSusp_Internalname;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
				wbErr = true;
				A120RepTotMntIVAenSusp = 0;
			}
			// The TasaMin, TasaBas and Otra totals follow the identical amount rule of 0 to
			// 999999999999999.99.
			if ( ( context.localUtil.CToN( cgiGet( edtRepTotMntIVATasaMin_Internalname), ",", ".") >= 0) && ( context.localUtil.CToN( cgiGet( edtRepTotMntIVATasaMin_Internalname), ",", ".") <= 999999999999999.99m ) )
			{
				A121RepTotMntIVATasaMin = context.localUtil.CToN( cgiGet( edtRepTotMntIVATasaMin_Internalname), ",", ".");
			}
			else
			{
				GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "REPTOTMNTIVATASAMIN");
				AnyError = 1;
				GX_FocusControl = edtRepTotMntIVATasaMin_Internalname;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
				wbErr = true;
				A121RepTotMntIVATasaMin = 0;
			}
			if ( ( context.localUtil.CToN( cgiGet( edtRepTotMntIVATasaBas_Internalname), ",", ".") >= 0) && ( context.localUtil.CToN( cgiGet( edtRepTotMntIVATasaBas_Internalname), ",", ".") <= 999999999999999.99m ) )
			{
				A122RepTotMntIVATasaBas = context.localUtil.CToN( cgiGet( edtRepTotMntIVATasaBas_Internalname), ",", ".");
			}
			else
			{
				GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "REPTOTMNTIVATASABAS");
				AnyError = 1;
				GX_FocusControl = edtRepTotMntIVATasaBas_Internalname;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
				wbErr = true;
				A122RepTotMntIVATasaBas = 0;
			}
			if ( ( context.localUtil.CToN( cgiGet( edtRepTotMntIVAOtra_Internalname), ",", ".") >= 0) && ( context.localUtil.CToN( cgiGet( edtRepTotMntIVAOtra_Internalname), ",", ".") <= 999999999999999.99m ) )
			{
				A123RepTotMntIVAOtra = context.localUtil.CToN( cgiGet( edtRepTotMntIVAOtra_Internalname), ",", ".");
			}
			else
			{
				GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "REPTOTMNTIVAOTRA");
				AnyError = 1;
				GX_FocusControl = edtRepTotMntIVAOtra_Internalname;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
				wbErr = true;
				A123RepTotMntIVAOtra = 0;
			}
			// These three amount fields share the same 15-digit, non-negative bound as the totals
			// above.
			if ( ( context.localUtil.CToN( cgiGet( edtRepMntIVATasaMin_Internalname), ",", ".") >= 0) && ( context.localUtil.CToN( cgiGet( edtRepMntIVATasaMin_Internalname), ",", ".") <= 999999999999999.99m ) )
			{
				A124RepMntIVATasaMin = context.localUtil.CToN( cgiGet( edtRepMntIVATasaMin_Internalname), ",", ".");
			}
			else
			{
				GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "REPMNTIVATASAMIN");
				AnyError = 1;
				GX_FocusControl = edtRepMntIVATasaMin_Internalname;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
				wbErr = true;
				A124RepMntIVATasaMin = 0;
			}
			if ( ( context.localUtil.CToN( cgiGet( edtRepMntIVATasaBas_Internalname), ",", ".") >= 0) && ( context.localUtil.CToN( cgiGet( edtRepMntIVATasaBas_Internalname), ",", ".") <= 999999999999999.99m ) )
			{
				A125RepMntIVATasaBas = context.localUtil.CToN( cgiGet( edtRepMntIVATasaBas_Internalname), ",", ".");
			}
			else
			{
				GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "REPMNTIVATASABAS");
				AnyError = 1;
				GX_FocusControl = edtRepMntIVATasaBas_Internalname;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
				wbErr = true;
				A125RepMntIVATasaBas = 0;
			}
			if ( ( context.localUtil.CToN( cgiGet( edtRepMntIVAOtra_Internalname), ",", ".") >= 0) && ( context.localUtil.CToN( cgiGet( edtRepMntIVAOtra_Internalname), ",", ".") <= 999999999999999.99m ) )
			{
				A126RepMntIVAOtra = context.localUtil.CToN( cgiGet( edtRepMntIVAOtra_Internalname), ",", ".");
			}
			else
			{
				GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "REPMNTIVAOTRA");
				AnyError = 1;
				GX_FocusControl = edtRepMntIVAOtra_Internalname;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
				wbErr = true;
				A126RepMntIVAOtra = 0;
			}
			// Rate fields have a much smaller bound, 0 to 999.999. For example, "22" is accepted
			// as 22 and "1000" fails, storing 0.
			if ( ( context.localUtil.CToN( cgiGet( edtRepIVATasaMin_Internalname), ",", ".") >= 0) && ( context.localUtil.CToN( cgiGet( edtRepIVATasaMin_Internalname), ",", ".") <= 999.999m ) )
			{
				A127RepIVATasaMin = context.localUtil.CToN( cgiGet( edtRepIVATasaMin_Internalname), ",", ".");
			}
			else
			{
				GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "REPIVATASAMIN");
				AnyError = 1;
				GX_FocusControl = edtRepIVATasaMin_Internalname;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
				wbErr = true;
				A127RepIVATasaMin = 0;
			}
			// Same 0 to 999.999 bound as the previous rate field.
			if ( ( context.localUtil.CToN( cgiGet( edtRepIVATasaBas_Internalname), ",", ".") >= 0) && ( context.localUtil.CToN( cgiGet( edtRepIVATasaBas_Internalname), ",", ".") <= 999.999m ) )
			{
				A128RepIVATasaBas = context.localUtil.CToN( cgiGet( edtRepIVATasaBas_Internalname), ",", ".");
			}
			else
			{
				GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "REPIVATASABAS");
				AnyError = 1;
				GX_FocusControl = edtRepIVATasaBas_Internalname;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
				wbErr = true;
				A128RepIVATasaBas = 0;
			}
			// The total and retained amounts return to the 15-digit amount bound.
			if ( ( context.localUtil.CToN( cgiGet( edtRepTotMntTotal_Internalname), ",", ".") >= 0) && ( context.localUtil.CToN( cgiGet( edtRepTotMntTotal_Internalname), ",", ".") <= 999999999999999.99m ) )
			{
				A129RepTotMntTotal = context.localUtil.CToN( cgiGet( edtRepTotMntTotal_Internalname), ",", ".");
			}
			else
			{
				GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "REPTOTMNTTOTAL");
				AnyError = 1;
				GX_FocusControl = edtRepTotMntTotal_Internalname;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
				wbErr = true;
				A129RepTotMntTotal = 0;
			}
			if ( ( context.localUtil.CToN( cgiGet( edtRepTotMntRetenido_Internalname), ",", ".") >= 0) && ( context.localUtil.CToN( cgiGet( edtRepTotMntRetenido_Internalname), ",", ".") <= 999999999999999.99m ) )
			{
				A130RepTotMntRetenido = context.localUtil.CToN( cgiGet( edtRepTotMntRetenido_Internalname), ",", ".");
			}
			else
			{
				GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "REPTOTMNTRETENIDO");
				AnyError = 1;
				GX_FocusControl = edtRepTotMntRetenido_Internalname;
				context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
				wbErr = true;
				A130RepTotMntRetenido = 0;
			}
			// The Z values come from hidden inputs named with a "Z" prefix plus the row suffix,
			// and they are parsed without any range check or error message. The date here uses
			// format 0, not the format 2 used for the visible field. GXCCtl is only a scratch
			// name, reused for each lookup.
			GXCCtl = "Z115RepFecha_" + sGXsfl_91_idx;
			Z115RepFecha = context.localUtil.CToD( cgiGet( GXCCtl), 0);
			GXCCtl = "Z116RepCodSuc_" + sGXsfl_91_idx;
			// The cast to short is unchecked here, unlike the visible field, because no range test
			// precedes it.
			Z116RepCodSuc = (short)(context.localUtil.CToN( cgiGet( GXCCtl), ",", "."));
			GXCCtl = "Z117RepTotMntNoGrv_" + sGXsfl_91_idx;
			Z117RepTotMntNoGrv = context.localUtil.CToN( cgiGet( GXCCtl), ",", ".");
			GXCCtl = "Z118RepTotMntExpyAsim_" + sGXsfl_91_idx;
			Z118RepTotMntExpyAsim = context.localUtil.CToN( cgiGet( GXCCtl), ",", ".");
			GXCCtl = "Z119RepTotMntImpPerc_" + sGXsfl_91_idx;
			Z119RepTotMntImpPerc = context.localUtil.CToN( cgiGet( GXCCtl), ",", ".");
			GXCCtl = "Z120RepTotMntIVAenSusp_" + sGXsfl_91_idx;
			Z120RepTotMntIVAenSusp = context.localUtil.CToN( cgiGet( GXCCtl), ",", ".");
			GXCCtl = "Z121RepTotMntIVATasaMin_" + sGXsfl_91_idx;
			Z121RepTotMntIVATasaMin = context.localUtil.CToN( cgiGet( GXCCtl), ",", ".");
			GXCCtl = "Z122RepTotMntIVATasaBas_" + sGXsfl_91_idx;
			Z122RepTotMntIVATasaBas = context.localUtil.CToN( cgiGet( GXCCtl), ",", ".");
			GXCCtl = "Z123RepTotMntIVAOtra_" + sGXsfl_91_idx;
			Z123RepTotMntIVAOtra = context.localUtil.CToN( cgiGet( GXCCtl), ",", ".");
			GXCCtl = "Z124RepMntIVATasaMin_" + sGXsfl_91_idx;
			Z124RepMntIVATasaMin = context.localUtil.CToN( cgiGet( GXCCtl), ",", ".");
			GXCCtl = "Z125RepMntIVATasaBas_" + sGXsfl_91_idx;
			Z125RepMntIVATasaBas = context.localUtil.CToN( cgiGet( GXCCtl), ",", ".");
			GXCCtl = "Z126RepMntIVAOtra_" + sGXsfl_91_idx;
			Z126RepMntIVAOtra = context.localUtil.CToN( cgiGet( GXCCtl), ",", ".");
			GXCCtl = "Z127RepIVATasaMin_" + sGXsfl_91_idx;
			Z127RepIVATasaMin = context.localUtil.CToN( cgiGet( GXCCtl), ",", ".");
			GXCCtl = "Z128RepIVATasaBas_" + sGXsfl_91_idx;
			Z128RepIVATasaBas = context.localUtil.CToN( cgiGet( GXCCtl), ",", ".");
			GXCCtl = "Z129RepTotMntTotal_" + sGXsfl_91_idx;
			Z129RepTotMntTotal = context.localUtil.CToN( cgiGet( GXCCtl), ",", ".");
			GXCCtl = "Z130RepTotMntRetenido_" + sGXsfl_91_idx;
			Z130RepTotMntRetenido = context.localUtil.CToN( cgiGet( GXCCtl), ",", ".");
			// The three row-state flags nRcdDeleted_15, nRcdExists_15 and nIsMod_15 are read as
			// shorts from hidden inputs with the same row suffix. They are overwritten on every
			// call, so they always describe the row just read.
			GXCCtl = "nRcdDeleted_15_" + sGXsfl_91_idx;
			nRcdDeleted_15 = (short)(context.localUtil.CToN( cgiGet( GXCCtl), ",", "."));
			GXCCtl = "nRcdExists_15_" + sGXsfl_91_idx;
			nRcdExists_15 = (short)(context.localUtil.CToN( cgiGet( GXCCtl), ",", "."));
			GXCCtl = "nIsMod_15_" + sGXsfl_91_idx;
			nIsMod_15 = (short)(context.localUtil.CToN( cgiGet( GXCCtl), ",", "."));
		}

		/// <summary>
		/// Advances the counter for grid 134 and builds its row suffix the same way as for grid 91,
		/// appending sGXsfl_76_idx. It then assigns the three column control names before calling
		/// SendRow0216, so those names carry the current row's suffix at the time of that call.
		/// </summary>
		protected void AddRow0216( )
		{
			nGXsfl_134_idx = (short)(nGXsfl_134_idx+1);
			sGXsfl_134_idx = StringUtil.PadL( StringUtil.LTrim( StringUtil.Str( nGXsfl_134_idx, 4, 0)), 4, "0") + sGXsfl_76_idx;
			edtRDUSerie_Internalname = "RDUSERIE_"+sGXsfl_134_idx;
			edtRDUNroDesde_Internalname = "RDUNRODESDE_"+sGXsfl_134_idx;
			edtRDUNroHasta_Internalname = "RDUNROHASTA_"+sGXsfl_134_idx;
			SendRow0216( ) ;
		}

		/// <summary>
		/// Set to 1 by any field that fails validation in ReadRow0215. Nothing here resets it, so
		/// it stays set across later rows.
		/// </summary>
		private short AnyError ;
		/// <summary>
		/// Row-state flags for the grid 91 row most recently read, taken from the posted hidden
		/// inputs.
		/// </summary>
		private short nRcdDeleted_15 ;
		private short nRcdExists_15 ;
		private short nIsMod_15 ;
		/// <summary>
		/// The A-prefixed fields hold the validated current value of a row field, and the
		/// Z-prefixed fields hold the value posted under the matching Z name.
		/// </summary>
		private short A116RepCodSuc ;
		private short Z116RepCodSuc ;
		/// <summary>
		/// Enabled states per column, parsed from the "Enabled" posted values and truncated to int.
		/// </summary>
		private int edtRepFecha_Enabled ;
		private int edtRepCodSuc_Enabled ;
		private int edtRepTotMntNoGrv_Enabled ;
		private int edtRepTotMntExpyAsim_Enabled ;
		private int edtRepTotMntImpPerc_Enabled ;
		private int edtRepTotMntIVAenSusp_Enabled ;
		private int edtRepTotMntIVATasaMin_Enabled ;
		private int edtRepTotMntIVATasaBas_Enabled ;
		private int edtRepTotMntIVAOtra_Enabled ;
		private int edtRepMntIVATasaMin_Enabled ;
		private int edtRepMntIVATasaBas_Enabled ;
		private int edtRepMntIVAOtra_Enabled ;
		private int edtRepIVATasaMin_Enabled ;
		private int edtRepIVATasaBas_Enabled ;
		private int edtRepTotMntTotal_Enabled ;
		private int edtRepTotMntRetenido_Enabled ;
		/// <summary>
		/// Validated amounts and rates of the current row. The amounts are limited to
		/// 999999999999999.99 and the rates to 999.999, and 0 is stored when input is rejected.
		/// </summary>
		private decimal A117RepTotMntNoGrv ;
		private decimal A118RepTotMntExpyAsim ;
		private decimal A119RepTotMntImpPerc ;
		private decimal A120RepTotMntIVAenSusp ;
		private decimal A121RepTotMntIVATasaMin ;
		private decimal A122RepTotMntIVATasaBas ;
		private decimal A123RepTotMntIVAOtra ;
		private decimal A124RepMntIVATasaMin ;
		private decimal A125RepMntIVATasaBas ;
		private decimal A126RepMntIVAOtra ;
		private decimal A127RepIVATasaMin ;
		private decimal A128RepIVATasaBas ;
		private decimal A129RepTotMntTotal ;
		private decimal A130RepTotMntRetenido ;
		/// <summary>
		/// Values read from the Z-prefixed hidden inputs, stored without range checks.
		/// </summary>
		private decimal Z117RepTotMntNoGrv ;
		private decimal Z118RepTotMntExpyAsim ;
		private decimal Z119RepTotMntImpPerc ;
		private decimal Z120RepTotMntIVAenSusp ;
		private decimal Z121RepTotMntIVATasaMin ;
		private decimal Z122RepTotMntIVATasaBas ;
		private decimal Z123RepTotMntIVAOtra ;
		private decimal Z124RepMntIVATasaMin ;
		private decimal Z125RepMntIVATasaBas ;
		private decimal Z126RepMntIVAOtra ;
		private decimal Z127RepIVATasaMin ;
		private decimal Z128RepIVATasaBas ;
		private decimal Z129RepTotMntTotal ;
		private decimal Z130RepTotMntRetenido ;
		/// <summary>
		/// Internal name of the last control that failed validation. It is also pushed to the
		/// client through the Ajax response.
		/// </summary>
		private string GX_FocusControl ;
		/// <summary>
		/// Per-row control names for grid 134, rebuilt on each AddRow0216 call.
		/// </summary>
		private string edtRDUSerie_Internalname ;
		private string edtRDUNroDesde_Internalname ;
		private string edtRDUNroHasta_Internalname ;
		/// <summary>
		/// Per-row control names for grid 91. Each one combines a base name with sGXsfl_91_idx and
		/// is rebuilt on each ReadRow0215 call.
		/// </summary>
		private string edtRepFecha_Internalname ;
		private string edtRepCodSuc_Internalname ;
		private string edtRepTotMntNoGrv_Internalname ;
		private string edtRepTotMntExpyAsim_Internalname ;
		private string edtRepTotMntImpPerc_Internalname ;
		private string edtRepTotMntIVAenSusp_Internalname ;
		private string edtRepTotMntIVATasaMin_Internalname ;
		private string edtRepTotMntIVATasaBas_Internalname ;
		private string edtRepTotMntIVAOtra_Internalname ;
		private string edtRepMntIVATasaMin_Internalname ;
		private string edtRepMntIVATasaBas_Internalname ;
		private string edtRepMntIVAOtra_Internalname ;
		private string edtRepIVATasaMin_Internalname ;
		private string edtRepIVATasaBas_Internalname ;
		private string edtRepTotMntTotal_Internalname ;
		private string edtRepTotMntRetenido_Internalname ;
		/// <summary>
		/// Scratch holder for the hidden-input name currently being read.
		/// </summary>
		private string GXCCtl ;
		/// <summary>
		/// MinValue here signals that the posted date failed validation.
		/// </summary>
		private DateTime A115RepFecha ;
		private DateTime Z115RepFecha ;
		/// <summary>
		/// Set to true together with AnyError whenever a field of the row is rejected.
		/// </summary>
		private bool wbErr ;
		/// <summary>
		/// Row counters, one per grid. They are incremented before use, so a counter at 0 makes the
		/// next call handle row 1.
		/// </summary>
		private short nGXsfl_91_idx ;
		private short nGXsfl_134_idx ;
		/// <summary>
		/// Row suffixes: the four-digit zero-padded counter followed by sGXsfl_76_idx.
		/// </summary>
		private string sGXsfl_91_idx ;
		private string sGXsfl_134_idx ;
		/// <summary>
		/// Suffix appended to both grids' row suffixes. It must already be set when either row
		/// method runs.
		/// </summary>
		private string sGXsfl_76_idx ;
	}
}
