/*
 * Builds the daily summary report for one company, summary date and sequence number, signs it
 * through firmarxml and, when that succeeds, saves a matching Resumen_BC business component.
 * executePrivate fills the report cover, then walks a fixed list of document type codes, setting
 * the shared code AV8CAETCFE before each one. For each code, S142 reads the day's eligible
 * document headers per branch into amount lines, and for the 1xx codes S112 then groups used and
 * voided document numbers into consecutive ranges through S122 and S132. Every result is written
 * twice, into the report accumulators and into a Resumen_BC component, so the signed XML and the
 * saved record hold the same figures. The finished report is serialized, its tags are rewritten
 * with an ns1 prefix and signed, and the signed text, message and error flag become the outputs.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.WebControls;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using System.Threading;
using GeneXus.Programs;
using GeneXus.Encryption;
namespace GeneXus.Programs {
   /// <summary>
   /// All working state lives in instance fields shared by the subroutines, so two runs on one
   /// instance would overwrite each other's accumulators and counters.
   /// </summary>
   public class crearresumenxmldgi : GXProcedure
   {
      /// <summary>
      /// Creates its own context, loads the data stores and marks itself main, so that cleanup
      /// later closes the connections this instance opened.
      /// </summary>
      public crearresumenxmldgi( )
      {
         context = new GeneXus.Application.GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true ;
         context.SetDefaultTheme("Classic");
      }

      /// <summary>
      /// Runs inside the caller's context; IsMain false keeps cleanup from closing connections the
      /// caller still uses.
      /// </summary>
      public crearresumenxmldgi( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Copies the inputs into fields, clears the outputs, allocates the working objects in
      /// initialize and runs the summary on the calling thread. The outputs are read back from the
      /// fields afterwards, so initialize has to run before executePrivate.
      /// </summary>
      public void execute( long aP0_EmpresaId ,
                           DateTime aP1_ResumenPendienteFecha ,
                           short aP2_ResumenPendienteSecuencia ,
                           out string aP3_ResumenHistoricoXML ,
                           out string aP4_errormsg ,
                           out bool aP5_error )
      {
         // executePrivate reads the inputs from these fields, not from the parameters.
         this.AV14EmpresaId = aP0_EmpresaId;
         this.AV22ResumenPendienteFecha = aP1_ResumenPendienteFecha;
         this.AV18ResumenPendienteSecuencia = aP2_ResumenPendienteSecuencia;
         this.AV19ResumenHistoricoXML = "" ;
         this.AV20errormsg = "" ;
         this.AV21error = false ;
         initialize();
         executePrivate();
         aP3_ResumenHistoricoXML=this.AV19ResumenHistoricoXML;
         aP4_errormsg=this.AV20errormsg;
         aP5_error=this.AV21error;
      }

      /// <summary>
      /// Same run as execute, but the error flag is the return value instead of an out parameter.
      /// </summary>
      public bool executeUdp( long aP0_EmpresaId ,
                              DateTime aP1_ResumenPendienteFecha ,
                              short aP2_ResumenPendienteSecuencia ,
                              out string aP3_ResumenHistoricoXML ,
                              out string aP4_errormsg )
      {
         this.AV14EmpresaId = aP0_EmpresaId;
         this.AV22ResumenPendienteFecha = aP1_ResumenPendienteFecha;
         this.AV18ResumenPendienteSecuencia = aP2_ResumenPendienteSecuencia;
         this.AV19ResumenHistoricoXML = "" ;
         this.AV20errormsg = "" ;
         this.AV21error = false ;
         initialize();
         executePrivate();
         aP3_ResumenHistoricoXML=this.AV19ResumenHistoricoXML;
         aP4_errormsg=this.AV20errormsg;
         return AV21error ;
      }

      /// <summary>
      /// Runs the summary on a thread pool thread with a fresh instance and returns without waiting
      /// for it to finish.
      /// </summary>
      public void executeSubmit( long aP0_EmpresaId ,
                                 DateTime aP1_ResumenPendienteFecha ,
                                 short aP2_ResumenPendienteSecuencia ,
                                 out string aP3_ResumenHistoricoXML ,
                                 out string aP4_errormsg ,
                                 out bool aP5_error )
      {
         crearresumenxmldgi objcrearresumenxmldgi;
         objcrearresumenxmldgi = new crearresumenxmldgi();
         // The inputs are set on the new instance, because that instance is the one the queued
         // callback runs.
         objcrearresumenxmldgi.AV14EmpresaId = aP0_EmpresaId;
         objcrearresumenxmldgi.AV22ResumenPendienteFecha = aP1_ResumenPendienteFecha;
         objcrearresumenxmldgi.AV18ResumenPendienteSecuencia = aP2_ResumenPendienteSecuencia;
         objcrearresumenxmldgi.AV19ResumenHistoricoXML = "" ;
         objcrearresumenxmldgi.AV20errormsg = "" ;
         objcrearresumenxmldgi.AV21error = false ;
         // Copies the submit settings from this instance's context into the new instance's context
         // before the new instance is initialized.
         objcrearresumenxmldgi.context.SetSubmitInitialConfig(context);
         objcrearresumenxmldgi.initialize();
         // executePrivateCatch receives the new instance as its state object and runs
         // executePrivate on it.
         ThreadPool.QueueUserWorkItem(new WaitCallback(executePrivateCatch),objcrearresumenxmldgi);
         aP3_ResumenHistoricoXML=this.AV19ResumenHistoricoXML;
         aP4_errormsg=this.AV20errormsg;
         aP5_error=this.AV21error;
      }

      /// <summary>
      /// Thread pool callback: an exception from the run is written to the event log under "Design"
      /// and then thrown again.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((crearresumenxmldgi)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw e;
         }
      }

      /// <summary>
      /// Main flow. Fills the cover and the Resumen_BC header, builds each document type in a fixed
      /// order, then serializes, signs and saves. When a subroutine sets returnInSub it calls
      /// cleanup and stops, leaving the outputs as they are at that point.
      /// </summary>
      void executePrivate( )
      {
         // Both flags are set here, so both the ticket block and the invoice block run on every
         // call.
         AV9tickets = true ;
         AV10facturas = true ;
         // A fresh business component for this run; each S142 call appends one TipoComp to it.
         AV46Resumen_BC = new SdtResumen_BC(context);
         // The server time is taken once, so the cover timestamp string and Repfechafirma carry
         // the same moment.
         AV11FechaHoraActual = DateTimeUtil.ServerNow( context, "DEFAULT");
         AV37SDT_Rpt_ReporteDefType = new SdtSDT_Rpt_ReporteDefType(context);
         AV37SDT_Rpt_ReporteDefType.gxTpr_Caratula.gxTpr_Fecharesumen = AV22ResumenPendienteFecha;
         // GXt_char1 is a shared scratch out-value, cleared before each helper call that writes
         // into it.
         GXt_char1 = "";
         new prcfechahoraastring(context ).execute(  AV11FechaHoraActual, out  GXt_char1) ;
         // The formatted time is trimmed before it goes on the cover.
         AV37SDT_Rpt_ReporteDefType.gxTpr_Caratula.gxTpr_Tmstfirmaenv = StringUtil.Trim( GXt_char1);
         GXt_char1 = "";
         // The cover version comes from the REP_VERSION parameter.
         new prcgetparm(context ).execute(  "REP_VERSION", out  GXt_char1) ;
         AV37SDT_Rpt_ReporteDefType.gxTpr_Caratula.gxTpr_Version = GXt_char1;
         GXt_int2 = 0;
         // The number from prcgetruc goes onto the cover first, and Reprucemisor is then copied
         // from the cover.
         new prcgetruc(context ).execute(  AV14EmpresaId, out  GXt_int2) ;
         AV37SDT_Rpt_ReporteDefType.gxTpr_Caratula.gxTpr_Rucemisor = GXt_int2;
         AV37SDT_Rpt_ReporteDefType.gxTpr_Caratula.gxTpr_Secenvio = AV18ResumenPendienteSecuencia;
         // The Resumen_BC header fields mirror the cover, so the saved record matches the signed
         // report.
         AV46Resumen_BC.gxTpr_Empresaid = AV14EmpresaId;
         AV46Resumen_BC.gxTpr_Reprucemisor = AV37SDT_Rpt_ReporteDefType.gxTpr_Caratula.gxTpr_Rucemisor;
         AV46Resumen_BC.gxTpr_Repfecharesumen = AV22ResumenPendienteFecha;
         AV46Resumen_BC.gxTpr_Repsecenvio = AV18ResumenPendienteSecuencia;
         // The cover value is cast to short here; under default unchecked arithmetic a value
         // outside -32768..32767 would wrap.
         AV46Resumen_BC.gxTpr_Repidemisor = (short)(AV37SDT_Rpt_ReporteDefType.gxTpr_Caratula.gxTpr_Idemisor);
         AV46Resumen_BC.gxTpr_Repfechafirma = AV11FechaHoraActual;
         // Each type first runs S142, which creates a fresh accumulator and adds the amount
         // lines, and then S112, which adds the number ranges and counts. The accumulator must
         // be assigned to the report after both steps, because S142 replaces the object.
         if ( AV9tickets )
         {
            // The type code has to be set before S142 and S112, since both of them and their
            // helpers read it to filter the cursors and to pick the target accumulator.
            AV8CAETCFE = 101;
            S142 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            // Here the accumulator is assigned before S112 runs. This still works because S112
            // changes the same object in place and does not replace it.
            AV37SDT_Rpt_ReporteDefType.gxTpr_Rsmn_tck = AV38SDT_Rpt_Rsmn_DataFacTck;
            S112 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            // Each code repeats the same pair of calls; only the report field that receives the
            // accumulator changes.
            AV8CAETCFE = 102;
            S142 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            // By this point S142 has created a new AV38 for code 102, so this field gets the
            // credit-note figures and not those of 101.
            AV37SDT_Rpt_ReporteDefType.gxTpr_Rsmn_tck_nota_credito = AV38SDT_Rpt_Rsmn_DataFacTck;
            S112 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV8CAETCFE = 103;
            S142 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV37SDT_Rpt_ReporteDefType.gxTpr_Rsmn_tck_nota_debito = AV38SDT_Rpt_Rsmn_DataFacTck;
            S112 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            // The 2xx types are handled by S142 only. Their ranges and used/voided counts are
            // never collected, and their count on the cover comes from the per-document increment
            // inside S142.
            AV8CAETCFE = 201;
            S142 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV37SDT_Rpt_ReporteDefType.gxTpr_Rsmn_tck_cont = AV38SDT_Rpt_Rsmn_DataFacTck;
            AV8CAETCFE = 202;
            S142 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV37SDT_Rpt_ReporteDefType.gxTpr_Rsmn_tck_cont_nota_credito = AV38SDT_Rpt_Rsmn_DataFacTck;
            AV8CAETCFE = 203;
            S142 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV37SDT_Rpt_ReporteDefType.gxTpr_Rsmn_tck_cont_nota_debito = AV38SDT_Rpt_Rsmn_DataFacTck;
         }
         // In the invoice block the report field is assigned after S112 runs, unlike the ticket
         // block. Both orders give the same result because S112 does not replace the
         // accumulator.
         if ( AV10facturas )
         {
            // The invoice codes follow the ticket pattern; codes 121–123 and 221–223 use the
            // export accumulator AV53 instead of AV38.
            AV8CAETCFE = 111;
            S142 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            S112 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            // For 111, S142 created AV38 and S112 added its ranges and counts to AV38, so that
            // object is assigned here.
            AV37SDT_Rpt_ReporteDefType.gxTpr_Rsmn_fac = AV38SDT_Rpt_Rsmn_DataFacTck;
            AV8CAETCFE = 112;
            S142 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            S112 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV37SDT_Rpt_ReporteDefType.gxTpr_Rsmn_fac_nota_credito = AV38SDT_Rpt_Rsmn_DataFacTck;
            AV8CAETCFE = 113;
            S142 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            S112 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV37SDT_Rpt_ReporteDefType.gxTpr_Rsmn_fac_nota_debito = AV38SDT_Rpt_Rsmn_DataFacTck;
            // Code 121 switches to the export family: S142 creates a new AV53, and S112 writes
            // ranges and counts into AV53 as well.
            AV8CAETCFE = 121;
            S142 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            S112 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            // For the export codes the report receives AV53; AV38 still holds the previous
            // non-export type at this point.
            AV37SDT_Rpt_ReporteDefType.gxTpr_Rsmn_fac_exp = AV53SDT_Rpt_Rsmn_DataFacExp;
            AV8CAETCFE = 122;
            S142 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            S112 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV37SDT_Rpt_ReporteDefType.gxTpr_Rsmn_fac_exp_nota_credito = AV53SDT_Rpt_Rsmn_DataFacExp;
            AV8CAETCFE = 123;
            S142 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            S112 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV37SDT_Rpt_ReporteDefType.gxTpr_Rsmn_fac_exp_nota_debito = AV53SDT_Rpt_Rsmn_DataFacExp;
            // The 2xx invoice codes, like the 2xx ticket codes, skip S112, so no ranges or
            // used/voided counts are gathered for them.
            AV8CAETCFE = 211;
            S142 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV37SDT_Rpt_ReporteDefType.gxTpr_Rsmn_fac_cont = AV38SDT_Rpt_Rsmn_DataFacTck;
            AV8CAETCFE = 212;
            S142 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV37SDT_Rpt_ReporteDefType.gxTpr_Rsmn_fac_cont_nota_credito = AV38SDT_Rpt_Rsmn_DataFacTck;
            AV8CAETCFE = 213;
            S142 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV37SDT_Rpt_ReporteDefType.gxTpr_Rsmn_fac_cont_nota_debito = AV38SDT_Rpt_Rsmn_DataFacTck;
            // Codes 221–223 get a fresh AV53 from S142, and it is assigned to the matching export
            // field.
            AV8CAETCFE = 221;
            S142 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV37SDT_Rpt_ReporteDefType.gxTpr_Rsmn_fac_exp_cont = AV53SDT_Rpt_Rsmn_DataFacExp;
            AV8CAETCFE = 222;
            S142 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV37SDT_Rpt_ReporteDefType.gxTpr_Rsmn_fac_exp_cont_nota_credito = AV53SDT_Rpt_Rsmn_DataFacExp;
            AV8CAETCFE = 223;
            S142 ();
            if ( returnInSub )
            {
               this.cleanup();
               if (true) return;
            }
            AV37SDT_Rpt_ReporteDefType.gxTpr_Rsmn_fac_exp_cont_nota_debito = AV53SDT_Rpt_Rsmn_DataFacExp;
         }
         // Cantcomprobantes is built up across every type: S112 adds the used documents of each
         // 1xx type, and S142 adds 1 for each 2xx document.
         AV46Resumen_BC.gxTpr_Repcantidadcomprobantes = AV37SDT_Rpt_ReporteDefType.gxTpr_Caratula.gxTpr_Cantcomprobantes;
         // Serializes the report with root Reporte in the report namespace, then prefixes every
         // element by text replacement: the default xmlns becomes xmlns:ns1, each '<' becomes
         // '<ns1:', and the '<ns1:/' this produces for closing tags becomes '</ns1:'. For example
         // '</Caratula>' turns into '<ns1:/Caratula>' and then into '</ns1:Caratula>'. The three
         // replacements must run in this order.
         AV43Xml = StringUtil.StringReplace( StringUtil.StringReplace( StringUtil.StringReplace( AV37SDT_Rpt_ReporteDefType.ToXml(false, true, "Reporte", "http://cfe.dgi.gub.uy"), "xmlns=\"http://cfe.dgi.gub.uy\"", "xmlns:ns1=\"http://cfe.dgi.gub.uy\""), "<", "<ns1:"), "<ns1:/", "</ns1:");
         // firmarxml receives the company, the prefixed XML and the element name Reporte. Its
         // three outputs are written straight into the procedure's output fields, so on failure
         // the message and flag come from it.
         new firmarxml(context ).execute(  AV14EmpresaId,  AV43Xml,  "Reporte",  true, out  AV19ResumenHistoricoXML, out  AV20errormsg, out  AV21error) ;
         // The component is saved only when firmarxml reports no error, so a failed signing stores
         // nothing.
         if ( ! AV21error )
         {
            AV46Resumen_BC.Save();
            // On success the outputs are cleared, replacing any message firmarxml returned.
            if ( AV46Resumen_BC.Success() )
            {
               AV21error = false;
               AV20errormsg = "";
            }
            else
            {
               // On a failed save only the first message's description is kept, because the loop
               // breaks after its first pass. With an empty message list the body never runs, so
               // the error flag stays false and the message stays empty.
               AV51messages = AV46Resumen_BC.GetMessages();
               AV56GXV1 = 1;
               while ( AV56GXV1 <= AV51messages.Count )
               {
                  AV52message = ((SdtMessages_Message)AV51messages.Item(AV56GXV1));
                  AV21error = true;
                  AV20errormsg = AV52message.gxTpr_Description;
                  if (true) break;
                  AV56GXV1 = AV56GXV1+1;
               }
            }
         }
         // cleanup runs on the normal path too, so connections are closed when this instance owns
         // its context.
         this.cleanup();
      }

      /// <summary>
      /// Collects the current type's used documents (state 'O', cursor 0) and voided documents
      /// (state 'A', cursor 1) for the company and day. It folds their numbers into consecutive
      /// runs per series and counts them. Each closed run is written by S122 (used) or S132
      /// (voided). Example: used numbers A-5, A-6, A-7 and A-10 give runs A 5–7 and A 10–10 and a
      /// used count of 4.
      /// </summary>
      protected void S112( )
      {
         // AV25 also marks whether a run is open: zero means the next row starts a run, so a
         // document numbered 0 is handled the same way.
         AV25RDUNroDesde = 0;
         AV26CAESerie = "";
         AV27RepCantDocsAnulados = 0;
         AV28RepCantDocsUtil = 0;
         AV25RDUNroDesde = 0;
         /* Using cursor P000C2 */
         pr_default.execute(0, new Object[] {AV14EmpresaId, AV8CAETCFE, AV22ResumenPendienteFecha});
         // The cursor reports status 101 once it has no more rows, which ends the loop.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A151CAEUtilizadoFecha = P000C2_A151CAEUtilizadoFecha[0];
            A142CAETCFE = P000C2_A142CAETCFE[0];
            A1EmpresaId = P000C2_A1EmpresaId[0];
            A152CAEUtilizadoNro = P000C2_A152CAEUtilizadoNro[0];
            A143CAESerie = P000C2_A143CAESerie[0];
            A153CAEUtilizadoEstado = P000C2_A153CAEUtilizadoEstado[0];
            A141CAERucE = P000C2_A141CAERucE[0];
            A144CAEDNro = P000C2_A144CAEDNro[0];
            // Every row counts as used, whichever run it joins.
            AV28RepCantDocsUtil = AV28RepCantDocsUtil+1;
            if ( AV25RDUNroDesde == 0 )
            {
               AV26CAESerie = A143CAESerie;
               AV25RDUNroDesde = A152CAEUtilizadoNro;
               AV45RDUNroHasta = A152CAEUtilizadoNro;
            }
            else
            {
               // A run continues only if the number is exactly one more than the current end and
               // the series text is equal. Rows are ordered by number before series, so
               // interleaved series such as A-1, B-1, A-2 yield three single-number runs.
               if ( ( A152CAEUtilizadoNro == AV45RDUNroHasta + 1 ) && ( StringUtil.StrCmp(AV26CAESerie, A143CAESerie) == 0 ) )
               {
                  AV45RDUNroHasta = A152CAEUtilizadoNro;
               }
               else
               {
                  // The finished run is written before the current row starts a new one.
                  S122 ();
                  if ( returnInSub )
                  {
                     // The cursor is closed before leaving, so it is not left open on the way out.
                     pr_default.close(0);
                     returnInSub = true;
                     if (true) return;
                  }
                  AV26CAESerie = A143CAESerie;
                  AV25RDUNroDesde = A152CAEUtilizadoNro;
                  AV45RDUNroHasta = A152CAEUtilizadoNro;
               }
            }
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // The last open run is written only here, after the loop; with no rows AV25 stays 0 and
         // nothing is written.
         if ( AV25RDUNroDesde != 0 )
         {
            S122 ();
            if (returnInSub) return;
         }
         // Only the start marker is reset for the voided pass; series and end are overwritten when
         // its first row opens a run.
         AV25RDUNroDesde = 0;
         /* Using cursor P000C3 */
         pr_default.execute(1, new Object[] {AV14EmpresaId, AV8CAETCFE, AV22ResumenPendienteFecha});
         while ( (pr_default.getStatus(1) != 101) )
         {
            A153CAEUtilizadoEstado = P000C3_A153CAEUtilizadoEstado[0];
            A151CAEUtilizadoFecha = P000C3_A151CAEUtilizadoFecha[0];
            A142CAETCFE = P000C3_A142CAETCFE[0];
            A1EmpresaId = P000C3_A1EmpresaId[0];
            A152CAEUtilizadoNro = P000C3_A152CAEUtilizadoNro[0];
            A143CAESerie = P000C3_A143CAESerie[0];
            A141CAERucE = P000C3_A141CAERucE[0];
            A144CAEDNro = P000C3_A144CAEDNro[0];
            // The voided count is separate from the used count gathered above.
            AV27RepCantDocsAnulados = AV27RepCantDocsAnulados+1;
            if ( AV25RDUNroDesde == 0 )
            {
               AV26CAESerie = A143CAESerie;
               AV25RDUNroDesde = A152CAEUtilizadoNro;
               AV45RDUNroHasta = A152CAEUtilizadoNro;
            }
            else
            {
               if ( ( A152CAEUtilizadoNro == AV45RDUNroHasta + 1 ) && ( StringUtil.StrCmp(AV26CAESerie, A143CAESerie) == 0 ) )
               {
                  AV45RDUNroHasta = A152CAEUtilizadoNro;
               }
               else
               {
                  S132 ();
                  if ( returnInSub )
                  {
                     pr_default.close(1);
                     returnInSub = true;
                     if (true) return;
                  }
                  AV26CAESerie = A143CAESerie;
                  AV25RDUNroDesde = A152CAEUtilizadoNro;
                  AV45RDUNroHasta = A152CAEUtilizadoNro;
               }
            }
            pr_default.readNext(1);
         }
         pr_default.close(1);
         if ( AV25RDUNroDesde != 0 )
         {
            S132 ();
            if (returnInSub) return;
         }
         // The counts go to the accumulator of the type's family, and the used count is added to
         // the cover total. Emitted is used minus voided, e.g. 12 used and 2 voided give 10
         // emitted.
         if ( ( AV8CAETCFE == 101 ) || ( AV8CAETCFE == 102 ) || ( AV8CAETCFE == 103 ) || ( AV8CAETCFE == 111 ) || ( AV8CAETCFE == 112 ) || ( AV8CAETCFE == 113 ) )
         {
            AV38SDT_Rpt_Rsmn_DataFacTck.gxTpr_Rsmndata.gxTpr_Cantdocsanulados = AV27RepCantDocsAnulados;
            AV38SDT_Rpt_Rsmn_DataFacTck.gxTpr_Rsmndata.gxTpr_Cantdocsutil = AV28RepCantDocsUtil;
            AV38SDT_Rpt_Rsmn_DataFacTck.gxTpr_Rsmndata.gxTpr_Cantdocsemi = AV28RepCantDocsUtil-AV27RepCantDocsAnulados;
            AV37SDT_Rpt_ReporteDefType.gxTpr_Caratula.gxTpr_Cantcomprobantes = AV37SDT_Rpt_ReporteDefType.gxTpr_Caratula.gxTpr_Cantcomprobantes+AV28RepCantDocsUtil;
         }
         else if ( ( AV8CAETCFE == 121 ) || ( AV8CAETCFE == 122 ) || ( AV8CAETCFE == 123 ) )
         {
            AV53SDT_Rpt_Rsmn_DataFacExp.gxTpr_Rsmndata.gxTpr_Cantdocsanulados = AV27RepCantDocsAnulados;
            AV53SDT_Rpt_Rsmn_DataFacExp.gxTpr_Rsmndata.gxTpr_Cantdocsutil = AV28RepCantDocsUtil;
            AV53SDT_Rpt_Rsmn_DataFacExp.gxTpr_Rsmndata.gxTpr_Cantdocsemi = AV28RepCantDocsUtil-AV27RepCantDocsAnulados;
            AV37SDT_Rpt_ReporteDefType.gxTpr_Caratula.gxTpr_Cantcomprobantes = AV37SDT_Rpt_ReporteDefType.gxTpr_Caratula.gxTpr_Cantcomprobantes+AV28RepCantDocsUtil;
         }
         else if ( AV8CAETCFE == 181 )
         {
            // Codes 181 and 182 have their own accumulators, AV31 and AV33, which are never
            // assigned to the report in executePrivate.
            AV31SDT_Rep_Rsmn_DataRem.gxTpr_Rsmndata.gxTpr_Cantdocsanulados = AV27RepCantDocsAnulados;
            AV31SDT_Rep_Rsmn_DataRem.gxTpr_Rsmndata.gxTpr_Cantdocsutil = AV28RepCantDocsUtil;
            AV31SDT_Rep_Rsmn_DataRem.gxTpr_Rsmndata.gxTpr_Cantdocsemi = AV28RepCantDocsUtil-AV27RepCantDocsAnulados;
            AV37SDT_Rpt_ReporteDefType.gxTpr_Caratula.gxTpr_Cantcomprobantes = AV37SDT_Rpt_ReporteDefType.gxTpr_Caratula.gxTpr_Cantcomprobantes+AV28RepCantDocsUtil;
         }
         else if ( AV8CAETCFE == 182 )
         {
            AV33SDT_Rep_Rsmn_DataResg.gxTpr_Rsmndata.gxTpr_Cantdocsanulados = AV27RepCantDocsAnulados;
            AV33SDT_Rep_Rsmn_DataResg.gxTpr_Rsmndata.gxTpr_Cantdocsutil = AV28RepCantDocsUtil;
            AV33SDT_Rep_Rsmn_DataResg.gxTpr_Rsmndata.gxTpr_Cantdocsemi = AV28RepCantDocsUtil-AV27RepCantDocsAnulados;
            AV37SDT_Rpt_ReporteDefType.gxTpr_Caratula.gxTpr_Cantcomprobantes = AV37SDT_Rpt_ReporteDefType.gxTpr_Caratula.gxTpr_Cantcomprobantes+AV28RepCantDocsUtil;
         }
         // Written to the component of the current type. S142 must have created that component
         // for this same type first, or the counts land on the previous type's component.
         AV47Resumen_BCTipoComp.gxTpr_Repcantdocsutil = AV28RepCantDocsUtil;
         AV47Resumen_BCTipoComp.gxTpr_Repcantdocsanulados = AV27RepCantDocsAnulados;
         AV47Resumen_BCTipoComp.gxTpr_Repcantdocsemi = AV28RepCantDocsUtil-AV27RepCantDocsAnulados;
      }

      /// <summary>
      /// Writes the open voided run (series AV26, AV25 to AV45) twice: as a RangoAnul entry on the
      /// current component AV47, and as an SDT_Rpt_RD entry in the voided range list of the type's
      /// report accumulator. The caller reopens the run from the current row right after, so the
      /// bounds must be read before that.
      /// </summary>
      protected void S132( )
      {
         AV50Resumen_BCTipoRangoAnul = new SdtResumen_BC_TipoComp_RangoAnul(context);
         AV50Resumen_BCTipoRangoAnul.gxTpr_Rdaserie = AV26CAESerie;
         AV50Resumen_BCTipoRangoAnul.gxTpr_Rdanrodesde = AV25RDUNroDesde;
         AV50Resumen_BCTipoRangoAnul.gxTpr_Rdanrohasta = AV45RDUNroHasta;
         // The range goes into the component created by the latest S142, which must be for the
         // same type code.
         AV47Resumen_BCTipoComp.gxTpr_Rangoanul.Add(AV50Resumen_BCTipoRangoAnul, 0);
         AV29SDT_Rpt_RD = new SdtSDT_Rpt_RD(context);
         AV29SDT_Rpt_RD.gxTpr_Serie = AV26CAESerie;
         AV29SDT_Rpt_RD.gxTpr_Nrodesde = AV25RDUNroDesde;
         AV29SDT_Rpt_RD.gxTpr_Nrohasta = AV45RDUNroHasta;
         // For a code outside these families the component still gets the range, but no report
         // list does.
         if ( ( AV8CAETCFE == 101 ) || ( AV8CAETCFE == 102 ) || ( AV8CAETCFE == 103 ) || ( AV8CAETCFE == 111 ) || ( AV8CAETCFE == 112 ) || ( AV8CAETCFE == 113 ) )
         {
            AV38SDT_Rpt_Rsmn_DataFacTck.gxTpr_Rsmndata.gxTpr_Rngdocsanulados.gxTpr_Rngdocsanulados.Add(AV29SDT_Rpt_RD, 0);
         }
         else if ( ( AV8CAETCFE == 121 ) || ( AV8CAETCFE == 122 ) || ( AV8CAETCFE == 123 ) )
         {
            AV53SDT_Rpt_Rsmn_DataFacExp.gxTpr_Rsmndata.gxTpr_Rngdocsanulados.gxTpr_Rngdocsanulados.Add(AV29SDT_Rpt_RD, 0);
         }
         else if ( AV8CAETCFE == 181 )
         {
            AV31SDT_Rep_Rsmn_DataRem.gxTpr_Rsmndata.gxTpr_Rngdocsanulados.gxTpr_Rngdocsanulados.Add(AV29SDT_Rpt_RD, 0);
         }
         else if ( AV8CAETCFE == 182 )
         {
            AV33SDT_Rep_Rsmn_DataResg.gxTpr_Rsmndata.gxTpr_Rngdocsanulados.gxTpr_Rngdocsanulados.Add(AV29SDT_Rpt_RD, 0);
         }
      }

      /// <summary>
      /// Counterpart of S132 for used runs: the same bounds go to the component's RangoUtil list
      /// and to the report's used range list.
      /// </summary>
      protected void S122( )
      {
         AV49Resumen_BCTipoRangoUtil = new SdtResumen_BC_TipoComp_RangoUtil(context);
         AV49Resumen_BCTipoRangoUtil.gxTpr_Rduserie = AV26CAESerie;
         AV49Resumen_BCTipoRangoUtil.gxTpr_Rdunrodesde = AV25RDUNroDesde;
         AV49Resumen_BCTipoRangoUtil.gxTpr_Rdunrohasta = AV45RDUNroHasta;
         AV47Resumen_BCTipoComp.gxTpr_Rangoutil.Add(AV49Resumen_BCTipoRangoUtil, 0);
         AV29SDT_Rpt_RD = new SdtSDT_Rpt_RD(context);
         AV29SDT_Rpt_RD.gxTpr_Serie = AV26CAESerie;
         AV29SDT_Rpt_RD.gxTpr_Nrodesde = AV25RDUNroDesde;
         AV29SDT_Rpt_RD.gxTpr_Nrohasta = AV45RDUNroHasta;
         // The family test matches the one in S112, so a type's ranges and counts end up in the
         // same accumulator.
         if ( ( AV8CAETCFE == 101 ) || ( AV8CAETCFE == 102 ) || ( AV8CAETCFE == 103 ) || ( AV8CAETCFE == 111 ) || ( AV8CAETCFE == 112 ) || ( AV8CAETCFE == 113 ) )
         {
            AV38SDT_Rpt_Rsmn_DataFacTck.gxTpr_Rsmndata.gxTpr_Rngdocsutil.gxTpr_Rngdocsutil.Add(AV29SDT_Rpt_RD, 0);
         }
         else if ( ( AV8CAETCFE == 121 ) || ( AV8CAETCFE == 122 ) || ( AV8CAETCFE == 123 ) )
         {
            AV53SDT_Rpt_Rsmn_DataFacExp.gxTpr_Rsmndata.gxTpr_Rngdocsutil.gxTpr_Rngdocsutil.Add(AV29SDT_Rpt_RD, 0);
         }
         else if ( AV8CAETCFE == 181 )
         {
            AV31SDT_Rep_Rsmn_DataRem.gxTpr_Rsmndata.gxTpr_Rngdocsutil.gxTpr_Rngdocsutil.Add(AV29SDT_Rpt_RD, 0);
         }
         else if ( AV8CAETCFE == 182 )
         {
            AV33SDT_Rep_Rsmn_DataResg.gxTpr_Rsmndata.gxTpr_Rngdocsutil.gxTpr_Rngdocsutil.Add(AV29SDT_Rpt_RD, 0);
         }
      }

      /// <summary>
      /// Starts a new component and, by family, a new report accumulator for the current type. It
      /// then reads the type's documents for the day that are in state 'A' and marked fit for the
      /// summary (cursor 2), grouped by branch. Each branch gives one amount line, which is
      /// attached to the accumulator and copied into the component by S152. With no rows, one zero
      /// line is added instead. The component is appended to Resumen_BC at the end.
      /// </summary>
      protected void S142( )
      {
         AV47Resumen_BCTipoComp = new SdtResumen_BC_TipoComp(context);
         // The component is tagged with the type code so the saved record keeps one TipoComp per
         // type.
         AV47Resumen_BCTipoComp.gxTpr_Reptpocmp = AV8CAETCFE;
         // Only the export codes get a new AV53; every other code, including the 2xx tickets and
         // the non-export 2xx invoices, gets a new AV38.
         if ( ( AV8CAETCFE == 121 ) || ( AV8CAETCFE == 122 ) || ( AV8CAETCFE == 123 ) || ( AV8CAETCFE == 221 ) || ( AV8CAETCFE == 222 ) || ( AV8CAETCFE == 223 ) )
         {
            AV53SDT_Rpt_Rsmn_DataFacExp = new SdtSDT_Rpt_Rsmn_DataFacExp(context);
         }
         else
         {
            AV38SDT_Rpt_Rsmn_DataFacTck = new SdtSDT_Rpt_Rsmn_DataFacTck(context);
         }
         // Set to 1 once any row is read; a 0 after the loop selects the empty-line fallback.
         AV59GXLvl367 = 0;
         /* Using cursor P000C4 */
         pr_default.execute(2, new Object[] {AV14EmpresaId, AV22ResumenPendienteFecha, AV8CAETCFE});
         while ( (pr_default.getStatus(2) != 101) )
         {
            // BRK0C4 tells the outer loop whether the inner loop has already moved the cursor.
            BRK0C4 = false;
            A35FETOTTpoCambio = P000C4_A35FETOTTpoCambio[0];
            n35FETOTTpoCambio = P000C4_n35FETOTTpoCambio[0];
            A34FETOTTpoMoneda = P000C4_A34FETOTTpoMoneda[0];
            n34FETOTTpoMoneda = P000C4_n34FETOTTpoMoneda[0];
            A37FETOTMntExpoyAsim = P000C4_A37FETOTMntExpoyAsim[0];
            n37FETOTMntExpoyAsim = P000C4_n37FETOTMntExpoyAsim[0];
            A47FETOTMntIVAOtra = P000C4_A47FETOTMntIVAOtra[0];
            n47FETOTMntIVAOtra = P000C4_n47FETOTMntIVAOtra[0];
            A46FETOTMntIVATasaBasica = P000C4_A46FETOTMntIVATasaBasica[0];
            n46FETOTMntIVATasaBasica = P000C4_n46FETOTMntIVATasaBasica[0];
            A45FETOTMntIVATasaMin = P000C4_A45FETOTMntIVATasaMin[0];
            n45FETOTMntIVATasaMin = P000C4_n45FETOTMntIVATasaMin[0];
            A42FETOTMntNetoIVAOtra = P000C4_A42FETOTMntNetoIVAOtra[0];
            n42FETOTMntNetoIVAOtra = P000C4_n42FETOTMntNetoIVAOtra[0];
            A41FETOTMntNetoIVATasaBasica = P000C4_A41FETOTMntNetoIVATasaBasica[0];
            n41FETOTMntNetoIVATasaBasica = P000C4_n41FETOTMntNetoIVATasaBasica[0];
            A40FETOTMntNetoIvaTasaMin = P000C4_A40FETOTMntNetoIvaTasaMin[0];
            n40FETOTMntNetoIvaTasaMin = P000C4_n40FETOTMntNetoIvaTasaMin[0];
            A39FETOTMntIVaenSusp = P000C4_A39FETOTMntIVaenSusp[0];
            n39FETOTMntIVaenSusp = P000C4_n39FETOTMntIVaenSusp[0];
            A38FETOTMntImpuestoPerc = P000C4_A38FETOTMntImpuestoPerc[0];
            n38FETOTMntImpuestoPerc = P000C4_n38FETOTMntImpuestoPerc[0];
            A36FETOTMntNoGrv = P000C4_A36FETOTMntNoGrv[0];
            n36FETOTMntNoGrv = P000C4_n36FETOTMntNoGrv[0];
            A43FETOTIVATasaMin = P000C4_A43FETOTIVATasaMin[0];
            n43FETOTIVATasaMin = P000C4_n43FETOTIVATasaMin[0];
            A44FETOTIVATasaBasica = P000C4_A44FETOTIVATasaBasica[0];
            n44FETOTIVATasaBasica = P000C4_n44FETOTIVATasaBasica[0];
            A49FETOTMntTotRetenido = P000C4_A49FETOTMntTotRetenido[0];
            n49FETOTMntTotRetenido = P000C4_n49FETOTMntTotRetenido[0];
            A225FECabSuperaTope = P000C4_A225FECabSuperaTope[0];
            n225FECabSuperaTope = P000C4_n225FECabSuperaTope[0];
            A7FEIDDocFchEmis = P000C4_A7FEIDDocFchEmis[0];
            n7FEIDDocFchEmis = P000C4_n7FEIDDocFchEmis[0];
            A21FEEMICdgDGISucur = P000C4_A21FEEMICdgDGISucur[0];
            n21FEEMICdgDGISucur = P000C4_n21FEEMICdgDGISucur[0];
            A224FECabAptaResumen = P000C4_A224FECabAptaResumen[0];
            n224FECabAptaResumen = P000C4_n224FECabAptaResumen[0];
            A4FEIDDocTipoCFE = P000C4_A4FEIDDocTipoCFE[0];
            n4FEIDDocTipoCFE = P000C4_n4FEIDDocTipoCFE[0];
            A104FECabFechaResumen = P000C4_A104FECabFechaResumen[0];
            n104FECabFechaResumen = P000C4_n104FECabFechaResumen[0];
            A1EmpresaId = P000C4_A1EmpresaId[0];
            A2FEFechaAlta = P000C4_A2FEFechaAlta[0];
            A3FECabId = P000C4_A3FECabId[0];
            AV59GXLvl367 = 1;
            // A new line is made per branch group, so the sums do not carry over between branches.
            AV34SDT_Rpt_Montos = new SdtSDT_Rpt_Montos(context);
            // Branch and emission date come from the group's first row; later rows of the same
            // branch do not change them.
            AV34SDT_Rpt_Montos.gxTpr_Codsuc = A21FEEMICdgDGISucur;
            AV34SDT_Rpt_Montos.gxTpr_Fecha = A7FEIDDocFchEmis;
            // Control break. It keeps adding rows while company, summary date, type and branch
            // stay the same, in the cursor's order, so each branch of a type gets its own amount
            // line.
            while ( (pr_default.getStatus(2) != 101) && ( P000C4_A1EmpresaId[0] == A1EmpresaId ) && ( P000C4_A104FECabFechaResumen[0] == A104FECabFechaResumen ) && ( P000C4_A4FEIDDocTipoCFE[0] == A4FEIDDocTipoCFE ) && ( P000C4_A21FEEMICdgDGISucur[0] == A21FEEMICdgDGISucur ) )
            {
               BRK0C4 = false;
               A35FETOTTpoCambio = P000C4_A35FETOTTpoCambio[0];
               n35FETOTTpoCambio = P000C4_n35FETOTTpoCambio[0];
               A34FETOTTpoMoneda = P000C4_A34FETOTTpoMoneda[0];
               n34FETOTTpoMoneda = P000C4_n34FETOTTpoMoneda[0];
               A37FETOTMntExpoyAsim = P000C4_A37FETOTMntExpoyAsim[0];
               n37FETOTMntExpoyAsim = P000C4_n37FETOTMntExpoyAsim[0];
               A47FETOTMntIVAOtra = P000C4_A47FETOTMntIVAOtra[0];
               n47FETOTMntIVAOtra = P000C4_n47FETOTMntIVAOtra[0];
               A46FETOTMntIVATasaBasica = P000C4_A46FETOTMntIVATasaBasica[0];
               n46FETOTMntIVATasaBasica = P000C4_n46FETOTMntIVATasaBasica[0];
               A45FETOTMntIVATasaMin = P000C4_A45FETOTMntIVATasaMin[0];
               n45FETOTMntIVATasaMin = P000C4_n45FETOTMntIVATasaMin[0];
               A42FETOTMntNetoIVAOtra = P000C4_A42FETOTMntNetoIVAOtra[0];
               n42FETOTMntNetoIVAOtra = P000C4_n42FETOTMntNetoIVAOtra[0];
               A41FETOTMntNetoIVATasaBasica = P000C4_A41FETOTMntNetoIVATasaBasica[0];
               n41FETOTMntNetoIVATasaBasica = P000C4_n41FETOTMntNetoIVATasaBasica[0];
               A40FETOTMntNetoIvaTasaMin = P000C4_A40FETOTMntNetoIvaTasaMin[0];
               n40FETOTMntNetoIvaTasaMin = P000C4_n40FETOTMntNetoIvaTasaMin[0];
               A39FETOTMntIVaenSusp = P000C4_A39FETOTMntIVaenSusp[0];
               n39FETOTMntIVaenSusp = P000C4_n39FETOTMntIVaenSusp[0];
               A38FETOTMntImpuestoPerc = P000C4_A38FETOTMntImpuestoPerc[0];
               n38FETOTMntImpuestoPerc = P000C4_n38FETOTMntImpuestoPerc[0];
               A36FETOTMntNoGrv = P000C4_A36FETOTMntNoGrv[0];
               n36FETOTMntNoGrv = P000C4_n36FETOTMntNoGrv[0];
               A43FETOTIVATasaMin = P000C4_A43FETOTIVATasaMin[0];
               n43FETOTIVATasaMin = P000C4_n43FETOTIVATasaMin[0];
               A44FETOTIVATasaBasica = P000C4_A44FETOTIVATasaBasica[0];
               n44FETOTIVATasaBasica = P000C4_n44FETOTIVATasaBasica[0];
               A49FETOTMntTotRetenido = P000C4_A49FETOTMntTotRetenido[0];
               n49FETOTMntTotRetenido = P000C4_n49FETOTMntTotRetenido[0];
               A225FECabSuperaTope = P000C4_A225FECabSuperaTope[0];
               n225FECabSuperaTope = P000C4_n225FECabSuperaTope[0];
               A7FEIDDocFchEmis = P000C4_A7FEIDDocFchEmis[0];
               n7FEIDDocFchEmis = P000C4_n7FEIDDocFchEmis[0];
               A21FEEMICdgDGISucur = P000C4_A21FEEMICdgDGISucur[0];
               n21FEEMICdgDGISucur = P000C4_n21FEEMICdgDGISucur[0];
               A2FEFechaAlta = P000C4_A2FEFechaAlta[0];
               A3FECabId = P000C4_A3FECabId[0];
               GXt_decimal3 = 0;
               // Each amount is converted with the row's own currency and exchange rate before it
               // is added, so rows in different currencies add into one line.
               new prcconvertirtotal(context ).execute(  A37FETOTMntExpoyAsim,  A34FETOTTpoMoneda,  A35FETOTTpoCambio, out  GXt_decimal3) ;
               AV34SDT_Rpt_Montos.gxTpr_Totmntexpyasim = AV34SDT_Rpt_Montos.gxTpr_Totmntexpyasim+GXt_decimal3;
               // The sum of ten amount columns before conversion, e.g. not-taxed 100, net at the
               // basic rate 1000 and its IVA 220 give 1320. The retained amount and the two rate
               // columns are not part of it.
               AV41TotMntTotal = A36FETOTMntNoGrv+A37FETOTMntExpoyAsim+A38FETOTMntImpuestoPerc+A39FETOTMntIVaenSusp+A40FETOTMntNetoIvaTasaMin+A41FETOTMntNetoIVATasaBasica+A42FETOTMntNetoIVAOtra+A45FETOTMntIVATasaMin+A46FETOTMntIVATasaBasica+A47FETOTMntIVAOtra;
               GXt_decimal3 = 0;
               new prcconvertirtotal(context ).execute(  AV41TotMntTotal,  A34FETOTTpoMoneda,  A35FETOTTpoCambio, out  GXt_decimal3) ;
               AV34SDT_Rpt_Montos.gxTpr_Totmnttotal = AV34SDT_Rpt_Montos.gxTpr_Totmnttotal+GXt_decimal3;
               // The export codes keep only the export and total sums; the tax breakdown, rates,
               // retained amount and over-limit count are filled only for the other codes.
               if ( ! ( ( AV8CAETCFE == 121 ) || ( AV8CAETCFE == 122 ) || ( AV8CAETCFE == 123 ) || ( AV8CAETCFE == 221 ) || ( AV8CAETCFE == 222 ) || ( AV8CAETCFE == 223 ) ) )
               {
                  GXt_decimal3 = 0;
                  new prcconvertirtotal(context ).execute(  A36FETOTMntNoGrv,  A34FETOTTpoMoneda,  A35FETOTTpoCambio, out  GXt_decimal3) ;
                  AV34SDT_Rpt_Montos.gxTpr_Totmntnogrv = AV34SDT_Rpt_Montos.gxTpr_Totmntnogrv+GXt_decimal3;
                  GXt_decimal3 = 0;
                  new prcconvertirtotal(context ).execute(  A38FETOTMntImpuestoPerc,  A34FETOTTpoMoneda,  A35FETOTTpoCambio, out  GXt_decimal3) ;
                  AV34SDT_Rpt_Montos.gxTpr_Totmntimpperc = AV34SDT_Rpt_Montos.gxTpr_Totmntimpperc+GXt_decimal3;
                  GXt_decimal3 = 0;
                  new prcconvertirtotal(context ).execute(  A39FETOTMntIVaenSusp,  A34FETOTTpoMoneda,  A35FETOTTpoCambio, out  GXt_decimal3) ;
                  AV34SDT_Rpt_Montos.gxTpr_Totmntivaensusp = AV34SDT_Rpt_Montos.gxTpr_Totmntivaensusp+GXt_decimal3;
                  GXt_decimal3 = 0;
                  new prcconvertirtotal(context ).execute(  A40FETOTMntNetoIvaTasaMin,  A34FETOTTpoMoneda,  A35FETOTTpoCambio, out  GXt_decimal3) ;
                  AV34SDT_Rpt_Montos.gxTpr_Totmntivatasamin = AV34SDT_Rpt_Montos.gxTpr_Totmntivatasamin+GXt_decimal3;
                  GXt_decimal3 = 0;
                  new prcconvertirtotal(context ).execute(  A41FETOTMntNetoIVATasaBasica,  A34FETOTTpoMoneda,  A35FETOTTpoCambio, out  GXt_decimal3) ;
                  AV34SDT_Rpt_Montos.gxTpr_Totmntivatasabas = AV34SDT_Rpt_Montos.gxTpr_Totmntivatasabas+GXt_decimal3;
                  GXt_decimal3 = 0;
                  new prcconvertirtotal(context ).execute(  A42FETOTMntNetoIVAOtra,  A34FETOTTpoMoneda,  A35FETOTTpoCambio, out  GXt_decimal3) ;
                  AV34SDT_Rpt_Montos.gxTpr_Totmntivaotra = AV34SDT_Rpt_Montos.gxTpr_Totmntivaotra+GXt_decimal3;
                  GXt_decimal3 = 0;
                  new prcconvertirtotal(context ).execute(  A45FETOTMntIVATasaMin,  A34FETOTTpoMoneda,  A35FETOTTpoCambio, out  GXt_decimal3) ;
                  AV34SDT_Rpt_Montos.gxTpr_Mntivatasamin = AV34SDT_Rpt_Montos.gxTpr_Mntivatasamin+GXt_decimal3;
                  GXt_decimal3 = 0;
                  new prcconvertirtotal(context ).execute(  A46FETOTMntIVATasaBasica,  A34FETOTTpoMoneda,  A35FETOTTpoCambio, out  GXt_decimal3) ;
                  AV34SDT_Rpt_Montos.gxTpr_Mntivatasabas = AV34SDT_Rpt_Montos.gxTpr_Mntivatasabas+GXt_decimal3;
                  GXt_decimal3 = 0;
                  new prcconvertirtotal(context ).execute(  A47FETOTMntIVAOtra,  A34FETOTTpoMoneda,  A35FETOTTpoCambio, out  GXt_decimal3) ;
                  AV34SDT_Rpt_Montos.gxTpr_Mntivaotra = AV34SDT_Rpt_Montos.gxTpr_Mntivaotra+GXt_decimal3;
                  // Rates are copied and not summed, so the group's last row sets them.
                  AV34SDT_Rpt_Montos.gxTpr_Ivatasamin = A43FETOTIVATasaMin;
                  AV34SDT_Rpt_Montos.gxTpr_Ivatasabas = A44FETOTIVATasaBasica;
                  GXt_decimal3 = 0;
                  new prcconvertirtotal(context ).execute(  A49FETOTMntTotRetenido,  A34FETOTTpoMoneda,  A35FETOTTpoCambio, out  GXt_decimal3) ;
                  AV34SDT_Rpt_Montos.gxTpr_Totmntretenido = AV34SDT_Rpt_Montos.gxTpr_Totmntretenido+GXt_decimal3;
                  // A value of 1 adds one to the over-limit counter in AV38, the accumulator of
                  // every non-export code.
                  if ( A225FECabSuperaTope == 1 )
                  {
                     AV38SDT_Rpt_Rsmn_DataFacTck.gxTpr_Rsmndata.gxTpr_Cantdocsmay_topeui = AV38SDT_Rpt_Rsmn_DataFacTck.gxTpr_Rsmndata.gxTpr_Cantdocsmay_topeui+1;
                  }
               }
               // The 2xx codes are counted one document at a time here, on the family accumulator
               // and on the cover total, because S112 is not run for them.
               if ( AV8CAETCFE >= 200 )
               {
                  if ( ( AV8CAETCFE == 221 ) || ( AV8CAETCFE == 222 ) || ( AV8CAETCFE == 223 ) )
                  {
                     AV53SDT_Rpt_Rsmn_DataFacExp.gxTpr_Rsmndata.gxTpr_Cantcfcemi = AV53SDT_Rpt_Rsmn_DataFacExp.gxTpr_Rsmndata.gxTpr_Cantcfcemi+1;
                  }
                  else
                  {
                     AV38SDT_Rpt_Rsmn_DataFacTck.gxTpr_Rsmndata.gxTpr_Cantcfcemi = AV38SDT_Rpt_Rsmn_DataFacTck.gxTpr_Rsmndata.gxTpr_Cantcfcemi+1;
                  }
                  AV37SDT_Rpt_ReporteDefType.gxTpr_Caratula.gxTpr_Cantcomprobantes = AV37SDT_Rpt_ReporteDefType.gxTpr_Caratula.gxTpr_Cantcomprobantes+1;
               }
               // Marks that the cursor has moved past this row, so the outer loop must not read
               // again.
               BRK0C4 = true;
               pr_default.readNext(2);
            }
            // The branches differ only in the target: non-export 1xx and 2xx codes go to AV38 and
            // export codes to AV53; any other code adds the line nowhere.
            if ( ( AV8CAETCFE == 101 ) || ( AV8CAETCFE == 102 ) || ( AV8CAETCFE == 103 ) || ( AV8CAETCFE == 111 ) || ( AV8CAETCFE == 112 ) || ( AV8CAETCFE == 113 ) )
            {
               AV38SDT_Rpt_Rsmn_DataFacTck.gxTpr_Tipocomp = AV8CAETCFE;
               AV38SDT_Rpt_Rsmn_DataFacTck.gxTpr_Rsmndata.gxTpr_Montos.gxTpr_Montos.Add(AV34SDT_Rpt_Montos, 0);
            }
            else if ( ( AV8CAETCFE == 201 ) || ( AV8CAETCFE == 202 ) || ( AV8CAETCFE == 203 ) || ( AV8CAETCFE == 211 ) || ( AV8CAETCFE == 212 ) || ( AV8CAETCFE == 213 ) )
            {
               AV38SDT_Rpt_Rsmn_DataFacTck.gxTpr_Tipocomp = AV8CAETCFE;
               AV38SDT_Rpt_Rsmn_DataFacTck.gxTpr_Rsmndata.gxTpr_Montos.gxTpr_Montos.Add(AV34SDT_Rpt_Montos, 0);
            }
            else if ( ( AV8CAETCFE == 121 ) || ( AV8CAETCFE == 122 ) || ( AV8CAETCFE == 123 ) || ( AV8CAETCFE == 221 ) || ( AV8CAETCFE == 222 ) || ( AV8CAETCFE == 223 ) )
            {
               AV53SDT_Rpt_Rsmn_DataFacExp.gxTpr_Tipocomp = AV8CAETCFE;
               AV53SDT_Rpt_Rsmn_DataFacExp.gxTpr_Rsmndata.gxTpr_Montos.gxTpr_Montos.Add(AV34SDT_Rpt_Montos, 0);
            }
            // S152 copies the finished line into the current component.
            S152 ();
            if ( returnInSub )
            {
               pr_default.close(2);
               returnInSub = true;
               if (true) return;
            }
            // The outer loop reads on only when the inner loop did not move the cursor; otherwise
            // the next row is already loaded.
            if ( ! BRK0C4 )
            {
               BRK0C4 = true;
               pr_default.readNext(2);
            }
         }
         pr_default.close(2);
         // No eligible documents for this type: one line dated on the summary day, for the
         // company's main branch, with a zero total, is still added, so each type appears in both
         // the report and the component.
         if ( AV59GXLvl367 == 0 )
         {
            AV34SDT_Rpt_Montos = new SdtSDT_Rpt_Montos(context);
            AV34SDT_Rpt_Montos.gxTpr_Fecha = AV22ResumenPendienteFecha;
            GXt_int4 = 0;
            // GXt_int4 receives the main branch code from prcgetsucursalprincipal.
            new prcgetsucursalprincipal(context ).execute(  AV14EmpresaId, out  GXt_int4) ;
            AV34SDT_Rpt_Montos.gxTpr_Codsuc = GXt_int4;
            AV34SDT_Rpt_Montos.gxTpr_Totmnttotal = 0;
            // Non-export codes also get the minimum and basic IVA rates that the two helpers
            // return for the summary date.
            if ( ! ( ( AV8CAETCFE == 121 ) || ( AV8CAETCFE == 122 ) || ( AV8CAETCFE == 123 ) || ( AV8CAETCFE == 221 ) || ( AV8CAETCFE == 222 ) || ( AV8CAETCFE == 223 ) ) )
            {
               GXt_decimal3 = 0;
               new prcgetivatasaminima(context ).execute(  AV22ResumenPendienteFecha, out  GXt_decimal3) ;
               AV34SDT_Rpt_Montos.gxTpr_Ivatasamin = GXt_decimal3;
               GXt_decimal3 = 0;
               new prcgetivatasabasica(context ).execute(  AV22ResumenPendienteFecha, out  GXt_decimal3) ;
               AV34SDT_Rpt_Montos.gxTpr_Ivatasabas = GXt_decimal3;
            }
            if ( ( AV8CAETCFE == 101 ) || ( AV8CAETCFE == 102 ) || ( AV8CAETCFE == 103 ) || ( AV8CAETCFE == 111 ) || ( AV8CAETCFE == 112 ) || ( AV8CAETCFE == 113 ) )
            {
               AV38SDT_Rpt_Rsmn_DataFacTck.gxTpr_Tipocomp = AV8CAETCFE;
               AV38SDT_Rpt_Rsmn_DataFacTck.gxTpr_Rsmndata.gxTpr_Montos.gxTpr_Montos.Add(AV34SDT_Rpt_Montos, 0);
            }
            else if ( ( AV8CAETCFE == 201 ) || ( AV8CAETCFE == 202 ) || ( AV8CAETCFE == 203 ) || ( AV8CAETCFE == 211 ) || ( AV8CAETCFE == 212 ) || ( AV8CAETCFE == 213 ) )
            {
               AV38SDT_Rpt_Rsmn_DataFacTck.gxTpr_Tipocomp = AV8CAETCFE;
               AV38SDT_Rpt_Rsmn_DataFacTck.gxTpr_Rsmndata.gxTpr_Montos.gxTpr_Montos.Add(AV34SDT_Rpt_Montos, 0);
            }
            else if ( ( AV8CAETCFE == 121 ) || ( AV8CAETCFE == 122 ) || ( AV8CAETCFE == 123 ) || ( AV8CAETCFE == 221 ) || ( AV8CAETCFE == 222 ) || ( AV8CAETCFE == 223 ) )
            {
               AV53SDT_Rpt_Rsmn_DataFacExp.gxTpr_Tipocomp = AV8CAETCFE;
               AV53SDT_Rpt_Rsmn_DataFacExp.gxTpr_Rsmndata.gxTpr_Montos.gxTpr_Montos.Add(AV34SDT_Rpt_Montos, 0);
            }
            S152 ();
            if (returnInSub) return;
         }
         // One component is appended per S142 call; S112, run afterwards, keeps writing its ranges
         // and counts into AV47.
         AV46Resumen_BC.gxTpr_Tipocomp.Add(AV47Resumen_BCTipoComp, 0);
      }

      /// <summary>
      /// Copies each field of the current amount line AV34 into a new Montos entry of the current
      /// component, so the saved record carries the same figures as the report. It has to run after
      /// AV34 is complete and after S142 has created AV47 for this type.
      /// </summary>
      protected void S152( )
      {
         AV48Resumen_BCTipoCompMontos = new SdtResumen_BC_TipoComp_Montos(context);
         AV48Resumen_BCTipoCompMontos.gxTpr_Repfecha = AV34SDT_Rpt_Montos.gxTpr_Fecha;
         AV48Resumen_BCTipoCompMontos.gxTpr_Repcodsuc = AV34SDT_Rpt_Montos.gxTpr_Codsuc;
         AV48Resumen_BCTipoCompMontos.gxTpr_Reptotmntnogrv = AV34SDT_Rpt_Montos.gxTpr_Totmntnogrv;
         AV48Resumen_BCTipoCompMontos.gxTpr_Reptotmntexpyasim = AV34SDT_Rpt_Montos.gxTpr_Totmntexpyasim;
         AV48Resumen_BCTipoCompMontos.gxTpr_Reptotmntimpperc = AV34SDT_Rpt_Montos.gxTpr_Totmntimpperc;
         AV48Resumen_BCTipoCompMontos.gxTpr_Reptotmntivaensusp = AV34SDT_Rpt_Montos.gxTpr_Totmntivaensusp;
         AV48Resumen_BCTipoCompMontos.gxTpr_Reptotmntivatasamin = AV34SDT_Rpt_Montos.gxTpr_Totmntivatasamin;
         AV48Resumen_BCTipoCompMontos.gxTpr_Reptotmntivatasabas = AV34SDT_Rpt_Montos.gxTpr_Totmntivatasabas;
         AV48Resumen_BCTipoCompMontos.gxTpr_Reptotmntivaotra = AV34SDT_Rpt_Montos.gxTpr_Totmntivaotra;
         AV48Resumen_BCTipoCompMontos.gxTpr_Repmntivatasamin = AV34SDT_Rpt_Montos.gxTpr_Mntivatasamin;
         AV48Resumen_BCTipoCompMontos.gxTpr_Repmntivatasabas = AV34SDT_Rpt_Montos.gxTpr_Mntivatasabas;
         AV48Resumen_BCTipoCompMontos.gxTpr_Repmntivaotra = AV34SDT_Rpt_Montos.gxTpr_Mntivaotra;
         AV48Resumen_BCTipoCompMontos.gxTpr_Repivatasamin = AV34SDT_Rpt_Montos.gxTpr_Ivatasamin;
         AV48Resumen_BCTipoCompMontos.gxTpr_Repivatasabas = AV34SDT_Rpt_Montos.gxTpr_Ivatasabas;
         AV48Resumen_BCTipoCompMontos.gxTpr_Reptotmnttotal = AV34SDT_Rpt_Montos.gxTpr_Totmnttotal;
         AV48Resumen_BCTipoCompMontos.gxTpr_Reptotmntretenido = AV34SDT_Rpt_Montos.gxTpr_Totmntretenido;
         AV47Resumen_BCTipoComp.gxTpr_Montos.Add(AV48Resumen_BCTipoCompMontos, 0);
      }

      /// <summary>
      /// Closes cursors, closes connections only for an instance that opened its own context, then
      /// calls exitApplication. executePrivate calls it on every exit path.
      /// </summary>
      public void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      /// <summary>
      /// Empty, because each subroutine closes its own cursor after its loop.
      /// </summary>
      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Creates every working object and the one-element buffers the cursors fill, then builds
      /// pr_default from them. The buffer groups must be listed in the same order in which
      /// getResults in the helper fills buf. For example, cursor 1 starts with the state column, so
      /// its first buffer is P000C3_A153CAEUtilizadoEstado.
      /// </summary>
      public override void initialize( )
      {
         AV46Resumen_BC = new SdtResumen_BC(context);
         // MinValue remains until executePrivate reads the server time.
         AV11FechaHoraActual = DateTime.MinValue;
         AV37SDT_Rpt_ReporteDefType = new SdtSDT_Rpt_ReporteDefType(context);
         GXt_char1 = "";
         AV38SDT_Rpt_Rsmn_DataFacTck = new SdtSDT_Rpt_Rsmn_DataFacTck(context);
         AV53SDT_Rpt_Rsmn_DataFacExp = new SdtSDT_Rpt_Rsmn_DataFacExp(context);
         AV43Xml = "";
         AV51messages = new GxObjectCollection( context, "Messages.Message", "Genexus", "SdtMessages_Message", "GeneXus.Programs");
         AV52message = new SdtMessages_Message(context);
         AV26CAESerie = "";
         P000C2_A151CAEUtilizadoFecha = new DateTime[] {DateTime.MinValue} ;
         P000C2_A142CAETCFE = new short[1] ;
         P000C2_A1EmpresaId = new long[1] ;
         P000C2_A152CAEUtilizadoNro = new int[1] ;
         P000C2_A143CAESerie = new string[] {""} ;
         P000C2_A153CAEUtilizadoEstado = new string[] {""} ;
         P000C2_A141CAERucE = new long[1] ;
         P000C2_A144CAEDNro = new int[1] ;
         A151CAEUtilizadoFecha = DateTime.MinValue;
         A143CAESerie = "";
         A153CAEUtilizadoEstado = "";
         P000C3_A153CAEUtilizadoEstado = new string[] {""} ;
         P000C3_A151CAEUtilizadoFecha = new DateTime[] {DateTime.MinValue} ;
         P000C3_A142CAETCFE = new short[1] ;
         P000C3_A1EmpresaId = new long[1] ;
         P000C3_A152CAEUtilizadoNro = new int[1] ;
         P000C3_A143CAESerie = new string[] {""} ;
         P000C3_A141CAERucE = new long[1] ;
         P000C3_A144CAEDNro = new int[1] ;
         AV31SDT_Rep_Rsmn_DataRem = new SdtSDT_Rep_Rsmn_DataRem(context);
         AV33SDT_Rep_Rsmn_DataResg = new SdtSDT_Rep_Rsmn_DataResg(context);
         AV47Resumen_BCTipoComp = new SdtResumen_BC_TipoComp(context);
         AV50Resumen_BCTipoRangoAnul = new SdtResumen_BC_TipoComp_RangoAnul(context);
         AV29SDT_Rpt_RD = new SdtSDT_Rpt_RD(context);
         AV49Resumen_BCTipoRangoUtil = new SdtResumen_BC_TipoComp_RangoUtil(context);
         P000C4_A35FETOTTpoCambio = new decimal[1] ;
         P000C4_n35FETOTTpoCambio = new bool[] {false} ;
         P000C4_A34FETOTTpoMoneda = new string[] {""} ;
         P000C4_n34FETOTTpoMoneda = new bool[] {false} ;
         P000C4_A37FETOTMntExpoyAsim = new decimal[1] ;
         P000C4_n37FETOTMntExpoyAsim = new bool[] {false} ;
         P000C4_A47FETOTMntIVAOtra = new decimal[1] ;
         P000C4_n47FETOTMntIVAOtra = new bool[] {false} ;
         P000C4_A46FETOTMntIVATasaBasica = new decimal[1] ;
         P000C4_n46FETOTMntIVATasaBasica = new bool[] {false} ;
         P000C4_A45FETOTMntIVATasaMin = new decimal[1] ;
         P000C4_n45FETOTMntIVATasaMin = new bool[] {false} ;
         P000C4_A42FETOTMntNetoIVAOtra = new decimal[1] ;
         P000C4_n42FETOTMntNetoIVAOtra = new bool[] {false} ;
         P000C4_A41FETOTMntNetoIVATasaBasica = new decimal[1] ;
         P000C4_n41FETOTMntNetoIVATasaBasica = new bool[] {false} ;
         P000C4_A40FETOTMntNetoIvaTasaMin = new decimal[1] ;
         P000C4_n40FETOTMntNetoIvaTasaMin = new bool[] {false} ;
         P000C4_A39FETOTMntIVaenSusp = new decimal[1] ;
         P000C4_n39FETOTMntIVaenSusp = new bool[] {false} ;
         P000C4_A38FETOTMntImpuestoPerc = new decimal[1] ;
         P000C4_n38FETOTMntImpuestoPerc = new bool[] {false} ;
         P000C4_A36FETOTMntNoGrv = new decimal[1] ;
         P000C4_n36FETOTMntNoGrv = new bool[] {false} ;
         P000C4_A43FETOTIVATasaMin = new decimal[1] ;
         P000C4_n43FETOTIVATasaMin = new bool[] {false} ;
         P000C4_A44FETOTIVATasaBasica = new decimal[1] ;
         P000C4_n44FETOTIVATasaBasica = new bool[] {false} ;
         P000C4_A49FETOTMntTotRetenido = new decimal[1] ;
         P000C4_n49FETOTMntTotRetenido = new bool[] {false} ;
         P000C4_A225FECabSuperaTope = new short[1] ;
         P000C4_n225FECabSuperaTope = new bool[] {false} ;
         P000C4_A7FEIDDocFchEmis = new DateTime[] {DateTime.MinValue} ;
         P000C4_n7FEIDDocFchEmis = new bool[] {false} ;
         P000C4_A21FEEMICdgDGISucur = new short[1] ;
         P000C4_n21FEEMICdgDGISucur = new bool[] {false} ;
         P000C4_A224FECabAptaResumen = new short[1] ;
         P000C4_n224FECabAptaResumen = new bool[] {false} ;
         P000C4_A4FEIDDocTipoCFE = new short[1] ;
         P000C4_n4FEIDDocTipoCFE = new bool[] {false} ;
         P000C4_A104FECabFechaResumen = new DateTime[] {DateTime.MinValue} ;
         P000C4_n104FECabFechaResumen = new bool[] {false} ;
         P000C4_A1EmpresaId = new long[1] ;
         P000C4_A2FEFechaAlta = new DateTime[] {DateTime.MinValue} ;
         P000C4_A3FECabId = new long[1] ;
         A34FETOTTpoMoneda = "";
         A7FEIDDocFchEmis = DateTime.MinValue;
         A104FECabFechaResumen = DateTime.MinValue;
         A2FEFechaAlta = DateTime.MinValue;
         AV34SDT_Rpt_Montos = new SdtSDT_Rpt_Montos(context);
         AV48Resumen_BCTipoCompMontos = new SdtResumen_BC_TipoComp_Montos(context);
         // The position of each buffer group is the cursor number later passed to
         // pr_default.execute, readNext and close.
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.crearresumenxmldgi__default(),
            new Object[][] {
                new Object[] {
               P000C2_A151CAEUtilizadoFecha, P000C2_A142CAETCFE, P000C2_A1EmpresaId, P000C2_A152CAEUtilizadoNro, P000C2_A143CAESerie, P000C2_A153CAEUtilizadoEstado, P000C2_A141CAERucE, P000C2_A144CAEDNro
               }
               , new Object[] {
               P000C3_A153CAEUtilizadoEstado, P000C3_A151CAEUtilizadoFecha, P000C3_A142CAETCFE, P000C3_A1EmpresaId, P000C3_A152CAEUtilizadoNro, P000C3_A143CAESerie, P000C3_A141CAERucE, P000C3_A144CAEDNro
               }
               , new Object[] {
               P000C4_A35FETOTTpoCambio, P000C4_n35FETOTTpoCambio, P000C4_A34FETOTTpoMoneda, P000C4_n34FETOTTpoMoneda, P000C4_A37FETOTMntExpoyAsim, P000C4_n37FETOTMntExpoyAsim, P000C4_A47FETOTMntIVAOtra, P000C4_n47FETOTMntIVAOtra, P000C4_A46FETOTMntIVATasaBasica, P000C4_n46FETOTMntIVATasaBasica,
               P000C4_A45FETOTMntIVATasaMin, P000C4_n45FETOTMntIVATasaMin, P000C4_A42FETOTMntNetoIVAOtra, P000C4_n42FETOTMntNetoIVAOtra, P000C4_A41FETOTMntNetoIVATasaBasica, P000C4_n41FETOTMntNetoIVATasaBasica, P000C4_A40FETOTMntNetoIvaTasaMin, P000C4_n40FETOTMntNetoIvaTasaMin, P000C4_A39FETOTMntIVaenSusp, P000C4_n39FETOTMntIVaenSusp,
               P000C4_A38FETOTMntImpuestoPerc, P000C4_n38FETOTMntImpuestoPerc, P000C4_A36FETOTMntNoGrv, P000C4_n36FETOTMntNoGrv, P000C4_A43FETOTIVATasaMin, P000C4_n43FETOTIVATasaMin, P000C4_A44FETOTIVATasaBasica, P000C4_n44FETOTIVATasaBasica, P000C4_A49FETOTMntTotRetenido, P000C4_n49FETOTMntTotRetenido,
               P000C4_A225FECabSuperaTope, P000C4_n225FECabSuperaTope, P000C4_A7FEIDDocFchEmis, P000C4_n7FEIDDocFchEmis, P000C4_A21FEEMICdgDGISucur, P000C4_n21FEEMICdgDGISucur, P000C4_A224FECabAptaResumen, P000C4_n224FECabAptaResumen, P000C4_A4FEIDDocTipoCFE, P000C4_n4FEIDDocTipoCFE,
               P000C4_A104FECabFechaResumen, P000C4_n104FECabFechaResumen, P000C4_A1EmpresaId, P000C4_A2FEFechaAlta, P000C4_A3FECabId
               }
            }
         );
         // Resets the context's error code before a run.
         context.Gx_err = 0;
      }

      private short AV18ResumenPendienteSecuencia ;
      /// <summary>
      /// The current type code; it is set before each S142/S112 pair and read by every subroutine
      /// to filter the cursors and pick the target.
      /// </summary>
      private short AV8CAETCFE ;
      private short A142CAETCFE ;
      /// <summary>
      /// Row-found flag for S142.
      /// </summary>
      private short AV59GXLvl367 ;
      private short A225FECabSuperaTope ;
      private short A21FEEMICdgDGISucur ;
      private short A224FECabAptaResumen ;
      private short A4FEIDDocTipoCFE ;
      private short GXt_int4 ;
      private int AV56GXV1 ;
      /// <summary>
      /// Start of the open number run; zero means no run is open.
      /// </summary>
      private int AV25RDUNroDesde ;
      private int A152CAEUtilizadoNro ;
      private int A144CAEDNro ;
      /// <summary>
      /// End of the open run, moved forward while numbers stay consecutive.
      /// </summary>
      private int AV45RDUNroHasta ;
      private long AV14EmpresaId ;
      private long GXt_int2 ;
      /// <summary>
      /// Voided and used counts of the current type, reset at the start of S112.
      /// </summary>
      private long AV27RepCantDocsAnulados ;
      private long AV28RepCantDocsUtil ;
      private long A1EmpresaId ;
      private long A141CAERucE ;
      private long A3FECabId ;
      private decimal A35FETOTTpoCambio ;
      private decimal A37FETOTMntExpoyAsim ;
      private decimal A47FETOTMntIVAOtra ;
      private decimal A46FETOTMntIVATasaBasica ;
      private decimal A45FETOTMntIVATasaMin ;
      private decimal A42FETOTMntNetoIVAOtra ;
      private decimal A41FETOTMntNetoIVATasaBasica ;
      private decimal A40FETOTMntNetoIvaTasaMin ;
      private decimal A39FETOTMntIVaenSusp ;
      private decimal A38FETOTMntImpuestoPerc ;
      private decimal A36FETOTMntNoGrv ;
      private decimal A43FETOTIVATasaMin ;
      private decimal A44FETOTIVATasaBasica ;
      private decimal A49FETOTMntTotRetenido ;
      private decimal AV41TotMntTotal ;
      private decimal GXt_decimal3 ;
      private string GXt_char1 ;
      private DateTime AV11FechaHoraActual ;
      private DateTime AV22ResumenPendienteFecha ;
      private DateTime A151CAEUtilizadoFecha ;
      private DateTime A7FEIDDocFchEmis ;
      private DateTime A104FECabFechaResumen ;
      private DateTime A2FEFechaAlta ;
      private bool AV21error ;
      private bool AV9tickets ;
      private bool AV10facturas ;
      /// <summary>
      /// Exit flag tested after each subroutine call; once true, callers close their cursor and
      /// return.
      /// </summary>
      private bool returnInSub ;
      /// <summary>
      /// True once the inner control-break loop has advanced cursor 2.
      /// </summary>
      private bool BRK0C4 ;
      private bool n35FETOTTpoCambio ;
      private bool n34FETOTTpoMoneda ;
      private bool n37FETOTMntExpoyAsim ;
      private bool n47FETOTMntIVAOtra ;
      private bool n46FETOTMntIVATasaBasica ;
      private bool n45FETOTMntIVATasaMin ;
      private bool n42FETOTMntNetoIVAOtra ;
      private bool n41FETOTMntNetoIVATasaBasica ;
      private bool n40FETOTMntNetoIvaTasaMin ;
      private bool n39FETOTMntIVaenSusp ;
      private bool n38FETOTMntImpuestoPerc ;
      private bool n36FETOTMntNoGrv ;
      private bool n43FETOTIVATasaMin ;
      private bool n44FETOTIVATasaBasica ;
      private bool n49FETOTMntTotRetenido ;
      private bool n225FECabSuperaTope ;
      private bool n7FEIDDocFchEmis ;
      private bool n21FEEMICdgDGISucur ;
      private bool n224FECabAptaResumen ;
      private bool n4FEIDDocTipoCFE ;
      private bool n104FECabFechaResumen ;
      private string AV43Xml ;
      private string AV19ResumenHistoricoXML ;
      private string AV20errormsg ;
      private string AV26CAESerie ;
      private string A143CAESerie ;
      private string A153CAEUtilizadoEstado ;
      private string A34FETOTTpoMoneda ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element buffers: getResults writes each fetched column into index 0, and the loops
      /// copy them into the A fields.
      /// </summary>
      private DateTime[] P000C2_A151CAEUtilizadoFecha ;
      private short[] P000C2_A142CAETCFE ;
      private long[] P000C2_A1EmpresaId ;
      private int[] P000C2_A152CAEUtilizadoNro ;
      private string[] P000C2_A143CAESerie ;
      private string[] P000C2_A153CAEUtilizadoEstado ;
      private long[] P000C2_A141CAERucE ;
      private int[] P000C2_A144CAEDNro ;
      private string[] P000C3_A153CAEUtilizadoEstado ;
      private DateTime[] P000C3_A151CAEUtilizadoFecha ;
      private short[] P000C3_A142CAETCFE ;
      private long[] P000C3_A1EmpresaId ;
      private int[] P000C3_A152CAEUtilizadoNro ;
      private string[] P000C3_A143CAESerie ;
      private long[] P000C3_A141CAERucE ;
      private int[] P000C3_A144CAEDNro ;
      private decimal[] P000C4_A35FETOTTpoCambio ;
      private bool[] P000C4_n35FETOTTpoCambio ;
      private string[] P000C4_A34FETOTTpoMoneda ;
      private bool[] P000C4_n34FETOTTpoMoneda ;
      private decimal[] P000C4_A37FETOTMntExpoyAsim ;
      private bool[] P000C4_n37FETOTMntExpoyAsim ;
      private decimal[] P000C4_A47FETOTMntIVAOtra ;
      private bool[] P000C4_n47FETOTMntIVAOtra ;
      private decimal[] P000C4_A46FETOTMntIVATasaBasica ;
      private bool[] P000C4_n46FETOTMntIVATasaBasica ;
      private decimal[] P000C4_A45FETOTMntIVATasaMin ;
      private bool[] P000C4_n45FETOTMntIVATasaMin ;
      private decimal[] P000C4_A42FETOTMntNetoIVAOtra ;
      private bool[] P000C4_n42FETOTMntNetoIVAOtra ;
      private decimal[] P000C4_A41FETOTMntNetoIVATasaBasica ;
      private bool[] P000C4_n41FETOTMntNetoIVATasaBasica ;
      private decimal[] P000C4_A40FETOTMntNetoIvaTasaMin ;
      private bool[] P000C4_n40FETOTMntNetoIvaTasaMin ;
      private decimal[] P000C4_A39FETOTMntIVaenSusp ;
      private bool[] P000C4_n39FETOTMntIVaenSusp ;
      private decimal[] P000C4_A38FETOTMntImpuestoPerc ;
      private bool[] P000C4_n38FETOTMntImpuestoPerc ;
      private decimal[] P000C4_A36FETOTMntNoGrv ;
      private bool[] P000C4_n36FETOTMntNoGrv ;
      private decimal[] P000C4_A43FETOTIVATasaMin ;
      private bool[] P000C4_n43FETOTIVATasaMin ;
      private decimal[] P000C4_A44FETOTIVATasaBasica ;
      private bool[] P000C4_n44FETOTIVATasaBasica ;
      private decimal[] P000C4_A49FETOTMntTotRetenido ;
      private bool[] P000C4_n49FETOTMntTotRetenido ;
      private short[] P000C4_A225FECabSuperaTope ;
      private bool[] P000C4_n225FECabSuperaTope ;
      private DateTime[] P000C4_A7FEIDDocFchEmis ;
      private bool[] P000C4_n7FEIDDocFchEmis ;
      private short[] P000C4_A21FEEMICdgDGISucur ;
      private bool[] P000C4_n21FEEMICdgDGISucur ;
      private short[] P000C4_A224FECabAptaResumen ;
      private bool[] P000C4_n224FECabAptaResumen ;
      private short[] P000C4_A4FEIDDocTipoCFE ;
      private bool[] P000C4_n4FEIDDocTipoCFE ;
      private DateTime[] P000C4_A104FECabFechaResumen ;
      private bool[] P000C4_n104FECabFechaResumen ;
      private long[] P000C4_A1EmpresaId ;
      private DateTime[] P000C4_A2FEFechaAlta ;
      private long[] P000C4_A3FECabId ;
      [ObjectCollection(ItemType=typeof( SdtMessages_Message ))]
      private IGxCollection AV51messages ;
      private SdtSDT_Rpt_RD AV29SDT_Rpt_RD ;
      private SdtSDT_Rep_Rsmn_DataRem AV31SDT_Rep_Rsmn_DataRem ;
      private SdtSDT_Rep_Rsmn_DataResg AV33SDT_Rep_Rsmn_DataResg ;
      private SdtSDT_Rpt_Montos AV34SDT_Rpt_Montos ;
      private SdtSDT_Rpt_ReporteDefType AV37SDT_Rpt_ReporteDefType ;
      /// <summary>
      /// Report accumulator for the non-export codes, replaced by S142 for each type.
      /// </summary>
      private SdtSDT_Rpt_Rsmn_DataFacTck AV38SDT_Rpt_Rsmn_DataFacTck ;
      /// <summary>
      /// Report accumulator for the export codes 121–123 and 221–223.
      /// </summary>
      private SdtSDT_Rpt_Rsmn_DataFacExp AV53SDT_Rpt_Rsmn_DataFacExp ;
      private SdtResumen_BC AV46Resumen_BC ;
      /// <summary>
      /// Component of the current type; S112, S122, S132 and S152 all write into it.
      /// </summary>
      private SdtResumen_BC_TipoComp AV47Resumen_BCTipoComp ;
      private SdtResumen_BC_TipoComp_Montos AV48Resumen_BCTipoCompMontos ;
      private SdtResumen_BC_TipoComp_RangoUtil AV49Resumen_BCTipoRangoUtil ;
      private SdtResumen_BC_TipoComp_RangoAnul AV50Resumen_BCTipoRangoAnul ;
      private SdtMessages_Message AV52message ;
   }

}
