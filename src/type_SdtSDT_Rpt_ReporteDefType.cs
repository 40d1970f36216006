/*
 * Serializes the summary to XML. writexml opens the named element and writes the cover first. It
 * then walks eighteen sections in a fixed order, pairing each with the tag at the same index of a
 * static name table, and closes the element. The cover writes a version attribute and six child
 * elements in a fixed sequence.
 */
using System;
using System.Xml;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// The daily summary as DGI's Reporte schema lays it out: the cover and one section per document
   /// type. A section that was never assigned is left out of the XML.
   /// </summary>
   public class SdtSDT_Rpt_ReporteDefType : GxUserType
   {
      /// <summary>
      /// The order must match the sections array in writexml index for index. For example, index 9
      /// writes gxTpr_Rsmn_fac_exp under the tag Rsmn_Fac_Exp, so a new section must go at the same
      /// position in both lists.
      /// </summary>
      private static readonly string[] sSectionNames = {
         "Rsmn_Tck", "Rsmn_Tck_Nota_Credito", "Rsmn_Tck_Nota_Debito", "Rsmn_Tck_Cont", "Rsmn_Tck_Cont_Nota_Credito", "Rsmn_Tck_Cont_Nota_Debito",
         "Rsmn_Fac", "Rsmn_Fac_Nota_Credito", "Rsmn_Fac_Nota_Debito", "Rsmn_Fac_Exp", "Rsmn_Fac_Exp_Nota_Credito", "Rsmn_Fac_Exp_Nota_Debito",
         "Rsmn_Fac_Cont", "Rsmn_Fac_Cont_Nota_Credito", "Rsmn_Fac_Cont_Nota_Debito", "Rsmn_Fac_Exp_Cont", "Rsmn_Fac_Exp_Cont_Nota_Credito", "Rsmn_Fac_Exp_Cont_Nota_Debito"};

      public SdtSDT_Rpt_ReporteDefType( IGxContext context )
      {
         this.context = context;
         // The cover is created here and has no setter, so it is never null and is always written.
         gxTpr_Caratula = new SdtSDT_Rpt_ReporteDefType_Caratula(context);
      }

      public SdtSDT_Rpt_ReporteDefType_Caratula gxTpr_Caratula { get; }
      /// <summary>
      /// Sections start null. The Exp sections use SdtSDT_Rpt_Rsmn_DataFacExp, and the others use
      /// SdtSDT_Rpt_Rsmn_DataFacTck.
      /// </summary>
      public SdtSDT_Rpt_Rsmn_DataFacTck gxTpr_Rsmn_tck { get; set; }
      public SdtSDT_Rpt_Rsmn_DataFacTck gxTpr_Rsmn_tck_nota_credito { get; set; }
      public SdtSDT_Rpt_Rsmn_DataFacTck gxTpr_Rsmn_tck_nota_debito { get; set; }
      public SdtSDT_Rpt_Rsmn_DataFacTck gxTpr_Rsmn_tck_cont { get; set; }
      public SdtSDT_Rpt_Rsmn_DataFacTck gxTpr_Rsmn_tck_cont_nota_credito { get; set; }
      public SdtSDT_Rpt_Rsmn_DataFacTck gxTpr_Rsmn_tck_cont_nota_debito { get; set; }
      public SdtSDT_Rpt_Rsmn_DataFacTck gxTpr_Rsmn_fac { get; set; }
      public SdtSDT_Rpt_Rsmn_DataFacTck gxTpr_Rsmn_fac_nota_credito { get; set; }
      public SdtSDT_Rpt_Rsmn_DataFacTck gxTpr_Rsmn_fac_nota_debito { get; set; }
      public SdtSDT_Rpt_Rsmn_DataFacExp gxTpr_Rsmn_fac_exp { get; set; }
      public SdtSDT_Rpt_Rsmn_DataFacExp gxTpr_Rsmn_fac_exp_nota_credito { get; set; }
      public SdtSDT_Rpt_Rsmn_DataFacExp gxTpr_Rsmn_fac_exp_nota_debito { get; set; }
      public SdtSDT_Rpt_Rsmn_DataFacTck gxTpr_Rsmn_fac_cont { get; set; }
      public SdtSDT_Rpt_Rsmn_DataFacTck gxTpr_Rsmn_fac_cont_nota_credito { get; set; }
      public SdtSDT_Rpt_Rsmn_DataFacTck gxTpr_Rsmn_fac_cont_nota_debito { get; set; }
      public SdtSDT_Rpt_Rsmn_DataFacExp gxTpr_Rsmn_fac_exp_cont { get; set; }
      public SdtSDT_Rpt_Rsmn_DataFacExp gxTpr_Rsmn_fac_exp_cont_nota_credito { get; set; }
      public SdtSDT_Rpt_Rsmn_DataFacExp gxTpr_Rsmn_fac_exp_cont_nota_debito { get; set; }

      public override void writexml( XmlWriter oWriter, string sName, string sNameSpace )
      {
         // The array is built on each call, so it reflects the section properties as they are when
         // writing starts.
         GxUserType[] sections = {
            gxTpr_Rsmn_tck, gxTpr_Rsmn_tck_nota_credito, gxTpr_Rsmn_tck_nota_debito, gxTpr_Rsmn_tck_cont, gxTpr_Rsmn_tck_cont_nota_credito, gxTpr_Rsmn_tck_cont_nota_debito,
            gxTpr_Rsmn_fac, gxTpr_Rsmn_fac_nota_credito, gxTpr_Rsmn_fac_nota_debito, gxTpr_Rsmn_fac_exp, gxTpr_Rsmn_fac_exp_nota_credito, gxTpr_Rsmn_fac_exp_nota_debito,
            gxTpr_Rsmn_fac_cont, gxTpr_Rsmn_fac_cont_nota_credito, gxTpr_Rsmn_fac_cont_nota_debito, gxTpr_Rsmn_fac_exp_cont, gxTpr_Rsmn_fac_exp_cont_nota_credito, gxTpr_Rsmn_fac_exp_cont_nota_debito};
         oWriter.WriteStartElement(sName, sNameSpace);
         // The cover always precedes every section inside the element.
         gxTpr_Caratula.writexml(oWriter, "Caratula", sNameSpace);
         for ( int i = 0 ; i < sections.Length ; i++ )
         {
            // An unassigned section writes nothing, not even an empty element.
            if ( sections[i] != null )
            {
               sections[i].writexml(oWriter, sSectionNames[i], sNameSpace);
            }
         }
         oWriter.WriteEndElement();
      }
   }

   /// <summary>
   /// The cover of the summary: who sends it, for which day, in which send sequence, when it was
   /// signed and how many documents it covers.
   /// </summary>
   public class SdtSDT_Rpt_ReporteDefType_Caratula : GxUserType
   {
      public SdtSDT_Rpt_ReporteDefType_Caratula( IGxContext context )
      {
         this.context = context;
         // The version and the timestamp start as strings rather than null before they reach the
         // writer.
         gxTpr_Version = "";
         gxTpr_Tmstfirmaenv = "";
      }

      public string gxTpr_Version { get; set; }
      public long gxTpr_Rucemisor { get; set; }
      public DateTime gxTpr_Fecharesumen { get; set; }
      public long gxTpr_Idemisor { get; set; }
      public short gxTpr_Secenvio { get; set; }
      public string gxTpr_Tmstfirmaenv { get; set; }
      public long gxTpr_Cantcomprobantes { get; set; }

      public override void writexml( XmlWriter oWriter, string sName, string sNameSpace )
      {
         oWriter.WriteStartElement(sName, sNameSpace);
         // XmlWriter requires attributes before any child content, so the version must be written
         // before the first element.
         oWriter.WriteAttributeString("version", gxTpr_Version);
         // XmlConvert formats numbers without the current culture's separators.
         oWriter.WriteElementString("RUCEmisor", sNameSpace, XmlConvert.ToString(gxTpr_Rucemisor));
         // Only the date part is written; any time of day in the value is dropped.
         oWriter.WriteElementString("FechaResumen", sNameSpace, XmlConvert.ToString(gxTpr_Fecharesumen, "yyyy-MM-dd"));
         oWriter.WriteElementString("IDEmisor", sNameSpace, XmlConvert.ToString(gxTpr_Idemisor));
         oWriter.WriteElementString("SecEnvio", sNameSpace, XmlConvert.ToString(gxTpr_Secenvio));
         // The timestamp is written exactly as stored, so the caller must supply it already in its
         // final text form.
         oWriter.WriteElementString("TmstFirmaEnv", sNameSpace, gxTpr_Tmstfirmaenv);
         oWriter.WriteElementString("CantComprobantes", sNameSpace, XmlConvert.ToString(gxTpr_Cantcomprobantes));
         oWriter.WriteEndElement();
      }
   }
}
