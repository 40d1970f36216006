/*
 * Holds the sections of the summary report and writes them as XML; nothing here reads XML back. A
 * section writes its TipoComp and then a RsmnData element. RsmnData writes its amount lines
 * (Montos), five counts and the used and voided number ranges. The three lists share one base,
 * which wraps a GxObjectCollection and writes each item under a fixed item name. Each writexml
 * gets its element name from the caller and passes the same namespace down, so the whole tree
 * lands in one namespace. The child objects are built in the constructors and exposed through
 * get-only properties, so callers fill them in place rather than replace them.
 */
using System;
using System.Xml;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// One section of the summary: the document type and its data (amount lines, counts and number
   /// ranges).
   /// </summary>
   public class SdtSDT_Rpt_Rsmn_DataFacTck : GxUserType
   {
      /// <summary>
      /// RsmnData is created here and cannot be replaced, because its property has no setter. That
      /// lets writexml call it without a null check.
      /// </summary>
      public SdtSDT_Rpt_Rsmn_DataFacTck( IGxContext context )
      {
         this.context = context;
         gxTpr_Rsmndata = new SdtSDT_Rpt_RsmnData(context);
      }

      /// <summary>
      /// XmlConvert.ToString(short) writes a plain invariant integer, for example 101.
      /// </summary>
      public short gxTpr_Tipocomp { get; set; }
      public SdtSDT_Rpt_RsmnData gxTpr_Rsmndata { get; }

      /// <summary>
      /// The element name is the caller's sName, so one class is written under several section
      /// names; the tests read Rsmn_Tck, Rsmn_Fac and Rsmn_Fac_Exp, among others.
      /// </summary>
      public override void writexml( XmlWriter oWriter, string sName, string sNameSpace )
      {
         oWriter.WriteStartElement(sName, sNameSpace);
         oWriter.WriteElementString("TipoComp", sNameSpace, XmlConvert.ToString(gxTpr_Tipocomp));
         // RsmnData is written for every section, even when its counts are zero and its lists are
         // empty.
         gxTpr_Rsmndata.writexml(oWriter, "RsmnData", sNameSpace);
         oWriter.WriteEndElement();
      }
   }

   /// <summary>A section of the export invoice types (121..123, 221..223).</summary>
   public class SdtSDT_Rpt_Rsmn_DataFacExp : SdtSDT_Rpt_Rsmn_DataFacTck
   {
      /// <summary>
      /// Adds no members, so its XML is exactly the base's under the name the caller passes; the
      /// same holds for the two classes below.
      /// </summary>
      public SdtSDT_Rpt_Rsmn_DataFacExp( IGxContext context ) : base(context)
      {
      }
   }

   /// <summary>A section of the remittance type (181).</summary>
   public class SdtSDT_Rep_Rsmn_DataRem : SdtSDT_Rpt_Rsmn_DataFacTck
   {
      public SdtSDT_Rep_Rsmn_DataRem( IGxContext context ) : base(context)
      {
      }
   }

   /// <summary>A section of the withholding receipt type (182).</summary>
   public class SdtSDT_Rep_Rsmn_DataResg : SdtSDT_Rpt_Rsmn_DataFacTck
   {
      public SdtSDT_Rep_Rsmn_DataResg( IGxContext context ) : base(context)
      {
      }
   }

   /// <summary>
   /// The data of one section. The used and voided range lists are left out of the XML while they
   /// hold no range.
   /// </summary>
   public class SdtSDT_Rpt_RsmnData : GxUserType
   {
      /// <summary>
      /// All three child objects are built here, so writexml can read their collections' Count
      /// without a null check.
      /// </summary>
      public SdtSDT_Rpt_RsmnData( IGxContext context )
      {
         this.context = context;
         gxTpr_Montos = new SdtSDT_Rpt_RsmnData_Montos(context);
         gxTpr_Rngdocsutil = new SdtSDT_Rpt_RsmnData_RngDocsUtil(context);
         gxTpr_Rngdocsanulados = new SdtSDT_Rpt_RsmnData_RngDocsAnulados(context);
      }

      public SdtSDT_Rpt_RsmnData_Montos gxTpr_Montos { get; }
      public long gxTpr_Cantdocsutil { get; set; }
      public long gxTpr_Cantdocsmay_topeui { get; set; }
      public long gxTpr_Cantdocsanulados { get; set; }
      public long gxTpr_Cantdocsemi { get; set; }
      public long gxTpr_Cantcfcemi { get; set; }
      public SdtSDT_Rpt_RsmnData_RngDocsUtil gxTpr_Rngdocsutil { get; }
      public SdtSDT_Rpt_RsmnData_RngDocsAnulados gxTpr_Rngdocsanulados { get; }

      public override void writexml( XmlWriter oWriter, string sName, string sNameSpace )
      {
         oWriter.WriteStartElement(sName, sNameSpace);
         // The order of these writes is the order of the children in the output. Montos is not
         // checked for items, so an empty list still gives an empty Montos element.
         gxTpr_Montos.writexml(oWriter, "Montos", sNameSpace);
         oWriter.WriteElementString("CantDocsUtil", sNameSpace, XmlConvert.ToString(gxTpr_Cantdocsutil));
         oWriter.WriteElementString("CantDocsMay_topeUI", sNameSpace, XmlConvert.ToString(gxTpr_Cantdocsmay_topeui));
         oWriter.WriteElementString("CantDocsAnulados", sNameSpace, XmlConvert.ToString(gxTpr_Cantdocsanulados));
         oWriter.WriteElementString("CantDocsEmi", sNameSpace, XmlConvert.ToString(gxTpr_Cantdocsemi));
         oWriter.WriteElementString("CantCFCEmi", sNameSpace, XmlConvert.ToString(gxTpr_Cantcfcemi));
         // Each range list is left out entirely while its collection is empty. The tests rely on
         // this: a type with no used numbers has no RngDocsUtil element.
         if ( gxTpr_Rngdocsutil.gxTpr_Rngdocsutil.Count > 0 )
         {
            gxTpr_Rngdocsutil.writexml(oWriter, "RngDocsUtil", sNameSpace);
         }
         if ( gxTpr_Rngdocsanulados.gxTpr_Rngdocsanulados.Count > 0 )
         {
            gxTpr_Rngdocsanulados.writexml(oWriter, "RngDocsAnulados", sNameSpace);
         }
         oWriter.WriteEndElement();
      }
   }

   /// <summary>A list of a section, written as one element with one child element per item.</summary>
   public abstract class SdtSDT_Rpt_RsmnData_List : GxUserType
   {
      /// <summary>
      /// The element name given to each item; the list's own element name comes from the caller.
      /// </summary>
      private readonly string sItemName;
      /// <summary>
      /// The subclasses' typed getters return this same object, so items added through them are the
      /// ones writexml writes.
      /// </summary>
      protected readonly GxObjectCollection gxTv_Items;

      protected SdtSDT_Rpt_RsmnData_List( IGxContext context, string sItemName, string sItemType )
      {
         this.context = context;
         this.sItemName = sItemName;
         // The class name is built as "Sdt" + sItemType, so "SDT_Rpt_RD" names SdtSDT_Rpt_RD in
         // the GeneXus.Programs namespace.
         gxTv_Items = new GxObjectCollection( context, sItemType, "", "Sdt" + sItemType, "GeneXus.Programs");
      }

      public override void writexml( XmlWriter oWriter, string sName, string sNameSpace )
      {
         oWriter.WriteStartElement(sName, sNameSpace);
         // Each item writes its own element under sItemName. Two ranges give RngDocsUtil holding
         // two RDU_Item children.
         gxTv_Items.writexml(oWriter, sItemName, sNameSpace);
         oWriter.WriteEndElement();
      }
   }

   /// <summary>The amount lines of a section, one Mnts_FyT_Item each.</summary>
   public class SdtSDT_Rpt_RsmnData_Montos : SdtSDT_Rpt_RsmnData_List
   {
      public SdtSDT_Rpt_RsmnData_Montos( IGxContext context ) : base(context, "Mnts_FyT_Item", "SDT_Rpt_Montos")
      {
      }

      public GxObjectCollection gxTpr_Montos { get { return gxTv_Items; } }
   }

   /// <summary>The used number ranges of a section, one RDU_Item each.</summary>
   public class SdtSDT_Rpt_RsmnData_RngDocsUtil : SdtSDT_Rpt_RsmnData_List
   {
      /// <summary>
      /// Both range lists hold SdtSDT_Rpt_RD items and differ only in the item element name:
      /// RDU_Item here, RDA_Item below.
      /// </summary>
      public SdtSDT_Rpt_RsmnData_RngDocsUtil( IGxContext context ) : base(context, "RDU_Item", "SDT_Rpt_RD")
      {
      }

      public GxObjectCollection gxTpr_Rngdocsutil { get { return gxTv_Items; } }
   }

   /// <summary>The voided number ranges of a section, one RDA_Item each.</summary>
   public class SdtSDT_Rpt_RsmnData_RngDocsAnulados : SdtSDT_Rpt_RsmnData_List
   {
      public SdtSDT_Rpt_RsmnData_RngDocsAnulados( IGxContext context ) : base(context, "RDA_Item", "SDT_Rpt_RD")
      {
      }

      public GxObjectCollection gxTpr_Rngdocsanulados { get { return gxTv_Items; } }
   }

   /// <summary>A number range: series, first and last number.</summary>
   public class SdtSDT_Rpt_RD : GxUserType
   {
      public SdtSDT_Rpt_RD( IGxContext context )
      {
         this.context = context;
         // Serie starts as "" rather than null, so a range with no series still writes a Serie
         // element.
         gxTpr_Serie = "";
      }

      public string gxTpr_Serie { get; set; }
      public int gxTpr_Nrodesde { get; set; }
      public int gxTpr_Nrohasta { get; set; }

      /// <summary>
      /// The three children have no separator between them, so the element's InnerText for series A
      /// from 5 to 9 reads "A59"; the tests compare against that form.
      /// </summary>
      public override void writexml( XmlWriter oWriter, string sName, string sNameSpace )
      {
         oWriter.WriteStartElement(sName, sNameSpace);
         oWriter.WriteElementString("Serie", sNameSpace, gxTpr_Serie);
         oWriter.WriteElementString("NroDesde", sNameSpace, XmlConvert.ToString(gxTpr_Nrodesde));
         oWriter.WriteElementString("NroHasta", sNameSpace, XmlConvert.ToString(gxTpr_Nrohasta));
         oWriter.WriteEndElement();
      }
   }

   /// <summary>One amount line of a section, in pesos: date, branch, totals, VAT amounts and rates.</summary>
   public class SdtSDT_Rpt_Montos : GxUserType
   {
      public SdtSDT_Rpt_Montos( IGxContext context )
      {
         this.context = context;
      }

      /// <summary>
      /// Only the date part is written, in yyyy-MM-dd form, so any time of day is dropped; for
      /// example "2026-12-01".
      /// </summary>
      public DateTime gxTpr_Fecha { get; set; }
      public short gxTpr_Codsuc { get; set; }
      public decimal gxTpr_Totmntnogrv { get; set; }
      public decimal gxTpr_Totmntexpyasim { get; set; }
      public decimal gxTpr_Totmntimpperc { get; set; }
      public decimal gxTpr_Totmntivaensusp { get; set; }
      public decimal gxTpr_Totmntivatasamin { get; set; }
      public decimal gxTpr_Totmntivatasabas { get; set; }
      public decimal gxTpr_Totmntivaotra { get; set; }
      public decimal gxTpr_Mntivatasamin { get; set; }
      public decimal gxTpr_Mntivatasabas { get; set; }
      public decimal gxTpr_Mntivaotra { get; set; }
      public decimal gxTpr_Ivatasamin { get; set; }
      public decimal gxTpr_Ivatasabas { get; set; }
      public decimal gxTpr_Totmnttotal { get; set; }
      public decimal gxTpr_Totmntretenido { get; set; }

      public override void writexml( XmlWriter oWriter, string sName, string sNameSpace )
      {
         // sNames and nValues are parallel arrays: index i pairs a name with a value, and the loop
         // writes them in this order. A field added to one array at a different position than in
         // the other shifts every later name onto the wrong value.
         string[] sNames = {"TotMntNoGrv", "TotMntExpyAsim", "TotMntImpPerc", "TotMntIVAenSusp", "TotMntIVATasaMin", "TotMntIVATasaBas", "TotMntIVAOtra",
            "MntIVATasaMin", "MntIVATasaBas", "MntIVAOtra", "IVATasaMin", "IVATasaBas", "TotMntTotal", "TotMntRetenido"};
         decimal[] nValues = {gxTpr_Totmntnogrv, gxTpr_Totmntexpyasim, gxTpr_Totmntimpperc, gxTpr_Totmntivaensusp, gxTpr_Totmntivatasamin, gxTpr_Totmntivatasabas, gxTpr_Totmntivaotra,
            gxTpr_Mntivatasamin, gxTpr_Mntivatasabas, gxTpr_Mntivaotra, gxTpr_Ivatasamin, gxTpr_Ivatasabas, gxTpr_Totmnttotal, gxTpr_Totmntretenido};
         oWriter.WriteStartElement(sName, sNameSpace);
         oWriter.WriteElementString("Fecha", sNameSpace, XmlConvert.ToString(gxTpr_Fecha, "yyyy-MM-dd"));
         oWriter.WriteElementString("CodSuc", sNameSpace, XmlConvert.ToString(gxTpr_Codsuc));
         for ( int i = 0 ; i < sNames.Length ; i++ )
         {
            // XmlConvert.ToString(decimal) uses invariant formatting and keeps the value's scale.
            // So 1800m writes "1800", but 1800.00m writes "1800.00".
            oWriter.WriteElementString(sNames[i], sNameSpace, XmlConvert.ToString(nValues[i]));
         }
         oWriter.WriteEndElement();
      }
   }
}
