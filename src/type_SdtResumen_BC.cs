/*
 * Keeps one daily summary and its three-level detail in memory and moves it to and from storage
 * through numbered cursors of a data store provider. Load reads the header, then for each document
 * type row runs its amount, used-range and voided-range cursors inside the type loop. Save writes
 * the header, then each type followed by its children, in the same parent-before-child order.
 * Gx_mode, shared by both methods, decides whether Save inserts or updates the header. The
 * messages collection carries the outcome of the last Save to Success and GetMessages.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// The Resumen business component: one saved daily summary (key EmpresaId, RepFechaResumen,
   /// RepSecEnvio) with its document types and, for each type, its amount lines and its used and
   /// voided ranges. A new component inserts on Save, and fails with a message when the key is
   /// already saved; a component read with Load replaces the saved rows on Save.
   /// </summary>
   public class SdtResumen_BC : GxSilentTrnSdt
   {
      public SdtResumen_BC( IGxContext context )
      {
         this.context = context;
         // A fresh component is new, so a Save without a Load inserts the header.
         Gx_mode = "INS";
         gxTpr_Tipocomp = new GxSimpleCollection();
         AV8messages = new GxObjectCollection( context, "Messages.Message", "Genexus", "SdtMessages_Message", "GeneXus.Programs");
         // Each position in the outer array matches the cursor number later passed to execute.
         // Positions 5 to 9 list the one-element arrays that cursor fills with the current row's
         // columns, which Load reads at index 0. The other positions get no buffers.
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.resumen_bc__default(),
            new Object[][] {
                new Object[] {}, new Object[] {}, new Object[] {}, new Object[] {}, new Object[] {}
               , new Object[] {
               BC000F7_A140RepRUCEmisor, BC000F7_A136RepIDEmisor, BC000F7_A137RepFechaFirma, BC000F7_A138RepCantidadComprobantes
               }
               , new Object[] {
               BC000F8_A114RepTpoCmp, BC000F8_A111RepCantDocsUtil, BC000F8_A112RepCantDocsAnulados, BC000F8_A113RepCantDocsEmi
               }
               , new Object[] {
               BC000F9_A115RepFecha, BC000F9_A116RepCodSuc, BC000F9_A117RepTotMntNoGrv, BC000F9_A118RepTotMntExpyAsim, BC000F9_A119RepTotMntImpPerc, BC000F9_A120RepTotMntIVAenSusp, BC000F9_A121RepTotMntIVATasaMin, BC000F9_A122RepTotMntIVATasaBas,
               BC000F9_A123RepTotMntIVAOtra, BC000F9_A124RepMntIVATasaMin, BC000F9_A125RepMntIVATasaBas, BC000F9_A126RepMntIVAOtra, BC000F9_A127RepIVATasaMin, BC000F9_A128RepIVATasaBas, BC000F9_A129RepTotMntTotal, BC000F9_A130RepTotMntRetenido
               }
               , new Object[] {
               BC000F10_A131RDUSerie, BC000F10_A132RDUNroDesde, BC000F10_A133RDUNroHasta
               }
               , new Object[] {
               BC000F11_A134RDASerie, BC000F11_A135RDANroDesde, BC000F11_A139RDANroHasta
               }
               , new Object[] {}, new Object[] {}, new Object[] {}, new Object[] {}, new Object[] {}
            }
         );
      }

      /// <summary>
      /// Together with RepFechaResumen and RepSecEnvio this forms the key that Key() puts at the
      /// front of every cursor's parameters, so all three must be set before Save on a new
      /// component.
      /// </summary>
      public long gxTpr_Empresaid { get; set; }
      public long gxTpr_Reprucemisor { get; set; }
      public DateTime gxTpr_Repfecharesumen { get; set; }
      public short gxTpr_Repsecenvio { get; set; }
      public short gxTpr_Repidemisor { get; set; }
      public DateTime gxTpr_Repfechafirma { get; set; }
      public long gxTpr_Repcantidadcomprobantes { get; set; }
      /// <summary>
      /// Load replaces this collection instead of clearing it, so a reference taken before Load
      /// keeps the old types.
      /// </summary>
      public GxSimpleCollection gxTpr_Tipocomp { get; private set; }

      /// <summary>
      /// Reads the saved summary of the key with all its levels. When the key is not saved the
      /// component stays new and empty.
      /// </summary>
      public void Load( long AV9EmpresaId ,
                        DateTime AV10RepFechaResumen ,
                        short AV11RepSecEnvio )
      {
         // The key is stored first because Key() reads these properties for every cursor below.
         gxTpr_Empresaid = AV9EmpresaId;
         gxTpr_Repfecharesumen = AV10RepFechaResumen;
         gxTpr_Repsecenvio = AV11RepSecEnvio;
         // Resetting the types and the mode drops whatever a reused component held, so an unsaved
         // key ends as a new, empty component.
         gxTpr_Tipocomp = new GxSimpleCollection();
         Gx_mode = "INS";
         /* Using cursor BC000F7 */
         pr_default.execute(5, Key());
         // Status 101 is the stop value every read here tests. The header fields and the update
         // mode change only when the header cursor returns a row.
         if ( pr_default.getStatus(5) != 101 )
         {
            Gx_mode = "UPD";
            gxTpr_Reprucemisor = BC000F7_A140RepRUCEmisor[0];
            gxTpr_Repidemisor = BC000F7_A136RepIDEmisor[0];
            gxTpr_Repfechafirma = BC000F7_A137RepFechaFirma[0];
            gxTpr_Repcantidadcomprobantes = BC000F7_A138RepCantidadComprobantes[0];
         }
         // The header cursor is closed before the type cursor starts.
         pr_default.close(5);
         /* Using cursor BC000F8 */
         pr_default.execute(6, Key());
         // Each pass copies the current row into a new TipoComp before readNext, because the next
         // row refills the same buffers.
         while ( pr_default.getStatus(6) != 101 )
         {
            AV12TipoComp = new SdtResumen_BC_TipoComp(context);
            AV12TipoComp.gxTpr_Reptpocmp = BC000F8_A114RepTpoCmp[0];
            AV12TipoComp.gxTpr_Repcantdocsutil = BC000F8_A111RepCantDocsUtil[0];
            AV12TipoComp.gxTpr_Repcantdocsanulados = BC000F8_A112RepCantDocsAnulados[0];
            AV12TipoComp.gxTpr_Repcantdocsemi = BC000F8_A113RepCantDocsEmi[0];
            /* Using cursor BC000F9 */
            pr_default.execute(7, Key(AV12TipoComp.gxTpr_Reptpocmp));
            while ( pr_default.getStatus(7) != 101 )
            {
               AV13Montos = new SdtResumen_BC_TipoComp_Montos(context);
               AV13Montos.gxTpr_Repfecha = BC000F9_A115RepFecha[0];
               AV13Montos.gxTpr_Repcodsuc = BC000F9_A116RepCodSuc[0];
               AV13Montos.gxTpr_Reptotmntnogrv = BC000F9_A117RepTotMntNoGrv[0];
               AV13Montos.gxTpr_Reptotmntexpyasim = BC000F9_A118RepTotMntExpyAsim[0];
               AV13Montos.gxTpr_Reptotmntimpperc = BC000F9_A119RepTotMntImpPerc[0];
               AV13Montos.gxTpr_Reptotmntivaensusp = BC000F9_A120RepTotMntIVAenSusp[0];
               AV13Montos.gxTpr_Reptotmntivatasamin = BC000F9_A121RepTotMntIVATasaMin[0];
               AV13Montos.gxTpr_Reptotmntivatasabas = BC000F9_A122RepTotMntIVATasaBas[0];
               AV13Montos.gxTpr_Reptotmntivaotra = BC000F9_A123RepTotMntIVAOtra[0];
               AV13Montos.gxTpr_Repmntivatasamin = BC000F9_A124RepMntIVATasaMin[0];
               AV13Montos.gxTpr_Repmntivatasabas = BC000F9_A125RepMntIVATasaBas[0];
               AV13Montos.gxTpr_Repmntivaotra = BC000F9_A126RepMntIVAOtra[0];
               AV13Montos.gxTpr_Repivatasamin = BC000F9_A127RepIVATasaMin[0];
               AV13Montos.gxTpr_Repivatasabas = BC000F9_A128RepIVATasaBas[0];
               AV13Montos.gxTpr_Reptotmnttotal = BC000F9_A129RepTotMntTotal[0];
               AV13Montos.gxTpr_Reptotmntretenido = BC000F9_A130RepTotMntRetenido[0];
               AV12TipoComp.gxTpr_Montos.Add(AV13Montos, 0);
               pr_default.readNext(7);
            }
            // Each child cursor is opened and closed within one pass of the type loop, so it can
            // run again for the next type.
            pr_default.close(7);
            /* Using cursor BC000F10 */
            pr_default.execute(8, Key(AV12TipoComp.gxTpr_Reptpocmp));
            while ( pr_default.getStatus(8) != 101 )
            {
               AV14RangoUtil = new SdtResumen_BC_TipoComp_RangoUtil(context);
               AV14RangoUtil.gxTpr_Rduserie = BC000F10_A131RDUSerie[0];
               AV14RangoUtil.gxTpr_Rdunrodesde = BC000F10_A132RDUNroDesde[0];
               AV14RangoUtil.gxTpr_Rdunrohasta = BC000F10_A133RDUNroHasta[0];
               AV12TipoComp.gxTpr_Rangoutil.Add(AV14RangoUtil, 0);
               pr_default.readNext(8);
            }
            pr_default.close(8);
            /* Using cursor BC000F11 */
            pr_default.execute(9, Key(AV12TipoComp.gxTpr_Reptpocmp));
            while ( pr_default.getStatus(9) != 101 )
            {
               AV15RangoAnul = new SdtResumen_BC_TipoComp_RangoAnul(context);
               AV15RangoAnul.gxTpr_Rdaserie = BC000F11_A134RDASerie[0];
               AV15RangoAnul.gxTpr_Rdanrodesde = BC000F11_A135RDANroDesde[0];
               AV15RangoAnul.gxTpr_Rdanrohasta = BC000F11_A139RDANroHasta[0];
               AV12TipoComp.gxTpr_Rangoanul.Add(AV15RangoAnul, 0);
               pr_default.readNext(9);
            }
            pr_default.close(9);
            // The type joins the list only after all three of its child lists are filled.
            gxTpr_Tipocomp.Add(AV12TipoComp, 0);
            pr_default.readNext(6);
         }
         pr_default.close(6);
      }

      /// <summary>
      /// Inserts a new summary, or replaces the rows of a loaded one, with every level. It stops at
      /// the first row whose key is already saved, undoes what this Save wrote and leaves that
      /// message in GetMessages.
      /// </summary>
      public override void Save( )
      {
         // Recreating the collection makes Success and GetMessages report only this Save.
         AV8messages = new GxObjectCollection( context, "Messages.Message", "Genexus", "SdtMessages_Message", "GeneXus.Programs");
         /* Using cursor BC000F17 */
         pr_default.execute(15, new Object[] {});
         // A loaded or already saved component updates its header and runs cursors 11 to 14 with
         // the summary key alone. A new component inserts its header instead.
         if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
         {
            /* Using cursor BC000F12 and BC000F13 .. BC000F16 */
            pr_default.execute(10, new Object[] {gxTpr_Empresaid, gxTpr_Repfecharesumen, gxTpr_Repsecenvio, gxTpr_Reprucemisor, gxTpr_Repidemisor, gxTpr_Repfechafirma, gxTpr_Repcantidadcomprobantes});
            // Neither the header update nor these four cursors check a status, so this branch
            // never ends Save early.
            for ( int i = 11 ; i <= 14 ; i++ )
            {
               pr_default.execute(i, Key());
            }
         }
         else
         {
            /* Using cursor BC000F2 */
            if ( ! Insert(0, new Object[] {gxTpr_Empresaid, gxTpr_Repfecharesumen, gxTpr_Repsecenvio, gxTpr_Reprucemisor, gxTpr_Repidemisor, gxTpr_Repfechafirma, gxTpr_Repcantidadcomprobantes}) )
            {
               // A failed header insert returns before any type is tried, and Gx_mode stays "INS".
               return;
            }
         }
         // The collections are 1-based, so Item runs from 1 to Count. An empty type list skips
         // straight to cursor 16 and the switch to update mode.
         for ( int i = 1 ; i <= gxTpr_Tipocomp.Count ; i++ )
         {
            AV12TipoComp = (SdtResumen_BC_TipoComp)gxTpr_Tipocomp.Item(i);
            /* Using cursor BC000F3 */
            if ( ! Insert(1, Key(AV12TipoComp.gxTpr_Reptpocmp, AV12TipoComp.gxTpr_Repcantdocsutil, AV12TipoComp.gxTpr_Repcantdocsanulados, AV12TipoComp.gxTpr_Repcantdocsemi)) )
            {
               // Returning here leaves Gx_mode unchanged, so a new component stays in insert mode
               // for another attempt.
               return;
            }
            for ( int j = 1 ; j <= AV12TipoComp.gxTpr_Montos.Count ; j++ )
            {
               AV13Montos = (SdtResumen_BC_TipoComp_Montos)AV12TipoComp.gxTpr_Montos.Item(j);
               /* Using cursor BC000F4 */
               if ( ! Insert(2, Key(AV12TipoComp.gxTpr_Reptpocmp, AV13Montos.gxTpr_Repfecha, AV13Montos.gxTpr_Repcodsuc, AV13Montos.gxTpr_Reptotmntnogrv, AV13Montos.gxTpr_Reptotmntexpyasim, AV13Montos.gxTpr_Reptotmntimpperc,
                  AV13Montos.gxTpr_Reptotmntivaensusp, AV13Montos.gxTpr_Reptotmntivatasamin, AV13Montos.gxTpr_Reptotmntivatasabas, AV13Montos.gxTpr_Reptotmntivaotra, AV13Montos.gxTpr_Repmntivatasamin, AV13Montos.gxTpr_Repmntivatasabas,
                  AV13Montos.gxTpr_Repmntivaotra, AV13Montos.gxTpr_Repivatasamin, AV13Montos.gxTpr_Repivatasabas, AV13Montos.gxTpr_Reptotmnttotal, AV13Montos.gxTpr_Reptotmntretenido)) )
               {
                  return;
               }
            }
            for ( int j = 1 ; j <= AV12TipoComp.gxTpr_Rangoutil.Count ; j++ )
            {
               AV14RangoUtil = (SdtResumen_BC_TipoComp_RangoUtil)AV12TipoComp.gxTpr_Rangoutil.Item(j);
               /* Using cursor BC000F5 */
               if ( ! Insert(3, Key(AV12TipoComp.gxTpr_Reptpocmp, AV14RangoUtil.gxTpr_Rduserie, AV14RangoUtil.gxTpr_Rdunrodesde, AV14RangoUtil.gxTpr_Rdunrohasta)) )
               {
                  return;
               }
            }
            for ( int j = 1 ; j <= AV12TipoComp.gxTpr_Rangoanul.Count ; j++ )
            {
               AV15RangoAnul = (SdtResumen_BC_TipoComp_RangoAnul)AV12TipoComp.gxTpr_Rangoanul.Item(j);
               /* Using cursor BC000F6 */
               if ( ! Insert(4, Key(AV12TipoComp.gxTpr_Reptpocmp, AV15RangoAnul.gxTpr_Rdaserie, AV15RangoAnul.gxTpr_Rdanrodesde, AV15RangoAnul.gxTpr_Rdanrohasta)) )
               {
                  return;
               }
            }
         }
         /* Using cursor BC000F18 */
         pr_default.execute(16, new Object[] {});
         // After a full Save the component is in update mode, so the next Save goes down the
         // update branch instead of inserting the key again.
         Gx_mode = "UPD";
      }

      public override bool Success( )
      {
         // True before any Save and after a Save that added no message. Load does not touch the
         // messages.
         return AV8messages.Count == 0 ;
      }

      public IGxCollection GetMessages( )
      {
         // Returns the live collection. The next Save replaces it, so a caller's reference keeps
         // the earlier messages.
         return AV8messages ;
      }

      /// <summary>The summary key followed by the given values, in the order of the cursors' parameters.</summary>
      private Object[] Key( params Object[] values )
      {
         // With EmpresaId 7, RepFechaResumen d and RepSecEnvio 2, Key(111, 5) gives {7, d, 2, 111,
         // 5}. Key() with no values gives only the three key parts.
         Object[] parms = new Object[3 + values.Length];
         parms[0] = gxTpr_Empresaid;
         parms[1] = gxTpr_Repfecharesumen;
         parms[2] = gxTpr_Repsecenvio;
         // The extra values are copied after the three key slots, starting at index 3.
         values.CopyTo(parms, 3);
         return parms;
      }

      /// <summary>Runs an insert; a key already saved adds the message and answers false.</summary>
      private bool Insert( int cursor ,
                           Object[] parms )
      {
         pr_default.execute(cursor, parms);
         // Only status 1 is treated as a failure. Any other status counts as a written row.
         if ( pr_default.getStatus(cursor) == 1 )
         {
            AV16message = new SdtMessages_Message(context);
            AV16message.gxTpr_Description = context.GetMessage( "GXM_noupdate", "");
            AV8messages.Add(AV16message, 0);
            /* Using cursor BC000F19 and BC000F18: nothing of this Save stays */
            pr_default.execute(17, new Object[] {});
            pr_default.execute(16, new Object[] {});
            return false ;
         }
         return true ;
      }

      private IGxContext context ;
      /// <summary>
      /// Holds "INS" or "UPD". The constructor, Load and a completed Save set it, and Save reads it
      /// to choose the header branch.
      /// </summary>
      private string Gx_mode ;
      private IDataStoreProvider pr_default ;
      private GxObjectCollection AV8messages ;
      private SdtMessages_Message AV16message ;
      /// <summary>
      /// Scratch references reused across the loops of Load and Save; they keep no meaning between
      /// calls.
      /// </summary>
      private SdtResumen_BC_TipoComp AV12TipoComp ;
      private SdtResumen_BC_TipoComp_Montos AV13Montos ;
      private SdtResumen_BC_TipoComp_RangoUtil AV14RangoUtil ;
      private SdtResumen_BC_TipoComp_RangoAnul AV15RangoAnul ;
      /// <summary>
      /// Row buffers registered with the provider in the constructor. Each is overwritten on every
      /// execute or readNext of its cursor.
      /// </summary>
      private long[] BC000F7_A140RepRUCEmisor = new long[1] ;
      private short[] BC000F7_A136RepIDEmisor = new short[1] ;
      private DateTime[] BC000F7_A137RepFechaFirma = new DateTime[1] ;
      private long[] BC000F7_A138RepCantidadComprobantes = new long[1] ;
      private short[] BC000F8_A114RepTpoCmp = new short[1] ;
      private long[] BC000F8_A111RepCantDocsUtil = new long[1] ;
      private long[] BC000F8_A112RepCantDocsAnulados = new long[1] ;
      private long[] BC000F8_A113RepCantDocsEmi = new long[1] ;
      private DateTime[] BC000F9_A115RepFecha = new DateTime[1] ;
      private short[] BC000F9_A116RepCodSuc = new short[1] ;
      private decimal[] BC000F9_A117RepTotMntNoGrv = new decimal[1] ;
      private decimal[] BC000F9_A118RepTotMntExpyAsim = new decimal[1] ;
      private decimal[] BC000F9_A119RepTotMntImpPerc = new decimal[1] ;
      private decimal[] BC000F9_A120RepTotMntIVAenSusp = new decimal[1] ;
      private decimal[] BC000F9_A121RepTotMntIVATasaMin = new decimal[1] ;
      private decimal[] BC000F9_A122RepTotMntIVATasaBas = new decimal[1] ;
      private decimal[] BC000F9_A123RepTotMntIVAOtra = new decimal[1] ;
      private decimal[] BC000F9_A124RepMntIVATasaMin = new decimal[1] ;
      private decimal[] BC000F9_A125RepMntIVATasaBas = new decimal[1] ;
      private decimal[] BC000F9_A126RepMntIVAOtra = new decimal[1] ;
      private decimal[] BC000F9_A127RepIVATasaMin = new decimal[1] ;
      private decimal[] BC000F9_A128RepIVATasaBas = new decimal[1] ;
      private decimal[] BC000F9_A129RepTotMntTotal = new decimal[1] ;
      private decimal[] BC000F9_A130RepTotMntRetenido = new decimal[1] ;
      private string[] BC000F10_A131RDUSerie = new string[] {""} ;
      private int[] BC000F10_A132RDUNroDesde = new int[1] ;
      private int[] BC000F10_A133RDUNroHasta = new int[1] ;
      private string[] BC000F11_A134RDASerie = new string[] {""} ;
      private int[] BC000F11_A135RDANroDesde = new int[1] ;
      private int[] BC000F11_A139RDANroHasta = new int[1] ;
   }

   /// <summary>One document type of a summary, with its counts, amount lines and ranges.</summary>
   public class SdtResumen_BC_TipoComp
   {
      public SdtResumen_BC_TipoComp( IGxContext context )
      {
         // The three lists are created here and have no setter, so they are filled in place and
         // are never null.
         gxTpr_Montos = new GxSimpleCollection();
         gxTpr_Rangoutil = new GxSimpleCollection();
         gxTpr_Rangoanul = new GxSimpleCollection();
      }

      public short gxTpr_Reptpocmp { get; set; }
      public long gxTpr_Repcantdocsutil { get; set; }
      public long gxTpr_Repcantdocsanulados { get; set; }
      public long gxTpr_Repcantdocsemi { get; set; }
      public GxSimpleCollection gxTpr_Montos { get; }
      public GxSimpleCollection gxTpr_Rangoutil { get; }
      public GxSimpleCollection gxTpr_Rangoanul { get; }
   }

   /// <summary>One amount line of a document type (key RepFecha, RepCodSuc).</summary>
   public class SdtResumen_BC_TipoComp_Montos
   {
      public SdtResumen_BC_TipoComp_Montos( IGxContext context )
      {
      }

      /// <summary>
      /// RepFecha and RepCodSuc follow RepTpoCmp in both the amount insert and the amount read.
      /// </summary>
      public DateTime gxTpr_Repfecha { get; set; }
      public short gxTpr_Repcodsuc { get; set; }
      public decimal gxTpr_Reptotmntnogrv { get; set; }
      public decimal gxTpr_Reptotmntexpyasim { get; set; }
      public decimal gxTpr_Reptotmntimpperc { get; set; }
      public decimal gxTpr_Reptotmntivaensusp { get; set; }
      public decimal gxTpr_Reptotmntivatasamin { get; set; }
      public decimal gxTpr_Reptotmntivatasabas { get; set; }
      public decimal gxTpr_Reptotmntivaotra { get; set; }
      public decimal gxTpr_Repmntivatasamin { get; set; }
      public decimal gxTpr_Repmntivatasabas { get; set; }
      public decimal gxTpr_Repmntivaotra { get; set; }
      public decimal gxTpr_Repivatasamin { get; set; }
      public decimal gxTpr_Repivatasabas { get; set; }
      public decimal gxTpr_Reptotmnttotal { get; set; }
      public decimal gxTpr_Reptotmntretenido { get; set; }
   }

   /// <summary>One used number range of a document type.</summary>
   public class SdtResumen_BC_TipoComp_RangoUtil
   {
      public SdtResumen_BC_TipoComp_RangoUtil( IGxContext context )
      {
         // The series starts as a string rather than null, so the insert always receives a string
         // value.
         gxTpr_Rduserie = "";
      }

      public string gxTpr_Rduserie { get; set; }
      public int gxTpr_Rdunrodesde { get; set; }
      public int gxTpr_Rdunrohasta { get; set; }
   }

   /// <summary>One voided number range of a document type.</summary>
   public class SdtResumen_BC_TipoComp_RangoAnul
   {
      public SdtResumen_BC_TipoComp_RangoAnul( IGxContext context )
      {
         // Same as the used range: the series is never null when passed to the insert.
         gxTpr_Rdaserie = "";
      }

      public string gxTpr_Rdaserie { get; set; }
      public int gxTpr_Rdanrodesde { get; set; }
      public int gxTpr_Rdanrohasta { get; set; }
   }
}
