using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Threading;
using System.Xml;
using GeneXus.Programs;
using Xunit;

public class CrearResumenXmlDgiTests
{
   /// <summary>
   /// xUnit builds a new instance for each test, so the reset runs before every test and no test
   /// sees another's rows.
   /// </summary>
   public CrearResumenXmlDgiTests( )
   {
      TestDb.Reset();
   }

   static XmlDocument Parse( string xml, out XmlNamespaceManager ns )
   {
      XmlDocument doc = new XmlDocument();
      // Without this, loading drops whitespace text nodes. That changes the canonical form the
      // signature was computed over, and CheckSignature can then fail.
      doc.PreserveWhitespace = true;
      doc.LoadXml(xml);
      ns = new XmlNamespaceManager(doc.NameTable);
      // XPath cannot match elements in a namespace without a prefix, so ns1 is bound to the
      // summary's namespace.
      ns.AddNamespace("ns1", "http://cfe.dgi.gub.uy");
      return doc;
   }

   static string Text( XmlDocument doc, XmlNamespaceManager ns, string path )
   {
      // Turns a plain path into a prefixed one. "/Reporte/Caratula/RUCEmisor" becomes
      // "/ns1:Reporte/ns1:Caratula/ns1:RUCEmisor". "//Rsmn_Tck/RsmnData" first becomes
      // "/ns1:/ns1:Rsmn_Tck/ns1:RsmnData", and the second Replace restores it to
      // "//ns1:Rsmn_Tck/ns1:RsmnData". A path that matches nothing throws NullReferenceException.
      return doc.SelectSingleNode(path.Replace("/", "/ns1:").Replace("/ns1:/ns1:", "//ns1:"), ns).InnerText;
   }

   [Fact]
   public void Execute_builds_signs_and_saves_the_summary( )
   {
      XmlNamespaceManager ns;
      XmlDocument doc = Parse(TestDb.Summary(), out ns);

      // Every element must carry the ns1 prefix, except the signature's elements, which may sit in
      // the XML-DSig namespace under any prefix. The element name is the failure message.
      foreach ( XmlElement e in doc.SelectNodes("//*") )
      {
         Assert.True(e.Prefix == "ns1" || e.NamespaceURI == SignedXml.XmlDsigNamespaceUrl, e.Name);
      }
      Assert.Equal("219999820013", Text(doc, ns, "/Reporte/Caratula/RUCEmisor"));
      Assert.Equal("2026-12-01", Text(doc, ns, "/Reporte/Caratula/FechaResumen"));
      Assert.Equal("1", Text(doc, ns, "/Reporte/Caratula/SecEnvio"));
      Assert.Equal("8", Text(doc, ns, "/Reporte/Caratula/CantComprobantes"));
      // version is an attribute, and Text would prefix "@version" too, so this path is written out
      // by hand.
      Assert.Equal("1.0", doc.SelectSingleNode("/ns1:Reporte/ns1:Caratula/@version", ns).Value);
      Assert.Equal("1800", Text(doc, ns, "//Rsmn_Tck/RsmnData/Montos/Mnts_FyT_Item/TotMntTotal"));

      // The signature must be the root's last child. With whitespace preserved, a trailing text
      // node there would make this cast throw.
      XmlElement signature = (XmlElement)doc.DocumentElement.LastChild;
      Assert.Equal("Signature", signature.LocalName);
      SignedXml signed = new SignedXml(doc);
      signed.LoadXml(signature);
      // Passing true checks only the signature against this certificate's key, without validating
      // the certificate chain.
      Assert.True(signed.CheckSignature(new X509Certificate2("empresa.p12", "clave"), true));

      // The saved header must agree with the XML: same issuer number and 8 documents.
      Assert.Equal(1L, TestDb.Scalar("SELECT COUNT(*) FROM Resumen WHERE EmpresaId = 1 AND RepRUCEmisor = 219999820013 AND RepCantidadComprobantes = 8"));
      Assert.Equal(18L, TestDb.Scalar("SELECT COUNT(*) FROM ResumenTipoComp"));
      Assert.Equal(18L, TestDb.Scalar("SELECT COUNT(*) FROM ResumenTipoCompMontos"));
      Assert.Equal(1800m, Convert.ToDecimal(TestDb.Scalar("SELECT RepTotMntTotal FROM ResumenTipoCompMontos WHERE RepTpoCmp = 101")));
   }

   [Fact]
   public void Ranges_break_on_a_gap_and_a_series_change_and_voided_numbers_count_apart( )
   {
      // Adds one used-number row for type 101, series A, to the seeded data.
      TestDb.Exec("INSERT INTO FECAEUtilizado VALUES (1, 219999820013, 101, 'A', 1, 11, '2026-12-01', 'O')");
      XmlNamespaceManager ns;
      XmlDocument doc = Parse(TestDb.Summary(), out ns);

      XmlNodeList used = doc.SelectNodes("//ns1:Rsmn_Tck/ns1:RsmnData/ns1:RngDocsUtil/ns1:RDU_Item", ns);
      // Each InnerText is series, first and last number run together. "A59" is A 5..9, "A1111" is
      // A 11..11 and "B1213" is B 12..13. The range breaks where 10 is missing and where the
      // series changes from A to B.
      Assert.Equal(new[] {"A59", "A1111", "B1213"}, new[] {used[0].InnerText, used[1].InnerText, used[2].InnerText});
      Assert.Equal(3, used.Count);
      Assert.Equal("A88", doc.SelectSingleNode("//ns1:Rsmn_Tck/ns1:RsmnData/ns1:RngDocsAnulados", ns).InnerText);
      Assert.Equal("8", Text(doc, ns, "//Rsmn_Tck/RsmnData/CantDocsUtil"));
      Assert.Equal("1", Text(doc, ns, "//Rsmn_Tck/RsmnData/CantDocsAnulados"));
      Assert.Equal("7", Text(doc, ns, "//Rsmn_Tck/RsmnData/CantDocsEmi"));
      Assert.Equal("1", Text(doc, ns, "//Rsmn_Tck/RsmnData/CantDocsMay_topeUI"));
      // A type with no used ranges gets no RngDocsUtil element at all.
      Assert.Null(doc.SelectSingleNode("//ns1:Rsmn_Tck_Nota_Credito/ns1:RsmnData/ns1:RngDocsUtil", ns));

      // Each saved range row becomes series, first number, "-", last number and a comma, joined
      // with no separator. The comparison therefore includes the trailing comma.
      Assert.Equal("A5-9,A11-11,B12-13,", TestDb.Scalar("SELECT group_concat(RDUSerie || RDUNroDesde || '-' || RDUNroHasta || ',', '') FROM ResumenTipoCompRangoUtil WHERE RepTpoCmp = 101"));
      Assert.Equal("A8-8", TestDb.Scalar("SELECT RDASerie || RDANroDesde || '-' || RDANroHasta FROM ResumenTipoCompRangoAnul WHERE RepTpoCmp = 101"));
   }

   [Fact]
   public void Amounts_are_in_pesos_and_a_type_without_documents_gets_the_main_branch_and_the_rates_in_force( )
   {
      // Sets the main branch to 3 and adds two VAT rate rows. The second is dated 2026-12-02,
      // after the summary date, so the test expects the first row's 11 and 23.
      TestDb.Exec("UPDATE Empresa SET EmpresaSucursalPrincipal = 3; INSERT INTO TasaIVA VALUES ('2026-01-01', 11, 23), ('2026-12-02', 12, 24);");
      XmlNamespaceManager ns;
      XmlDocument doc = Parse(TestDb.Summary(), out ns);

      // The expected figures add up: 4050 + 891 = 4941.
      Assert.Equal(4050m, decimal.Parse(Text(doc, ns, "//Rsmn_Fac/RsmnData/Montos/Mnts_FyT_Item/TotMntIVATasaBas")));
      Assert.Equal(891m, decimal.Parse(Text(doc, ns, "//Rsmn_Fac/RsmnData/Montos/Mnts_FyT_Item/MntIVATasaBas")));
      Assert.Equal(4941m, decimal.Parse(Text(doc, ns, "//Rsmn_Fac/RsmnData/Montos/Mnts_FyT_Item/TotMntTotal")));
      Assert.Equal("1", Text(doc, ns, "//Rsmn_Fac/RsmnData/Montos/Mnts_FyT_Item/CodSuc"));

      Assert.Equal("3", Text(doc, ns, "//Rsmn_Tck_Nota_Credito/RsmnData/Montos/Mnts_FyT_Item/CodSuc"));
      Assert.Equal("11", Text(doc, ns, "//Rsmn_Tck_Nota_Credito/RsmnData/Montos/Mnts_FyT_Item/IVATasaMin"));
      Assert.Equal("23", Text(doc, ns, "//Rsmn_Tck_Nota_Credito/RsmnData/Montos/Mnts_FyT_Item/IVATasaBas"));
      // The export section's basic rate is expected to be 0.
      Assert.Equal("0", Text(doc, ns, "//Rsmn_Fac_Exp/RsmnData/Montos/Mnts_FyT_Item/IVATasaBas"));
   }

   [Fact]
   public void Each_branch_of_a_type_gets_its_own_amount_line( )
   {
      // Adds one peso document of type 101 at branch 2, with 70 not taxed.
      TestDb.Exec("INSERT INTO FECab (EmpresaId, FECabId, FEFechaAlta, FECabEstado, FECabAptaResumen, FECabFechaResumen, FEIDDocTipoCFE, FEIDDocFchEmis, FEEMICdgDGISucur, FETOTTpoMoneda, FETOTMntNoGrv) VALUES "
         + "(1, 20, '2026-12-01', 'A', 1, '2026-12-01', 101, '2026-12-01', 2, 'UYU', 70)");
      XmlNamespaceManager ns;
      XmlDocument doc = Parse(TestDb.Summary(), out ns);

      XmlNodeList lines = doc.SelectNodes("//ns1:Rsmn_Tck/ns1:RsmnData/ns1:Montos/ns1:Mnts_FyT_Item", ns);
      Assert.Equal(2, lines.Count);
      // The two lines read "CodSuc TotMntNoGrv": branch 1 with 30, then branch 2 with 70. The
      // saved rows add their totals, 1800 and 70.
      Assert.Equal(new[] {"1 30", "2 70"}, lines.Cast<XmlNode>().Select(l => l["CodSuc", "http://cfe.dgi.gub.uy"].InnerText + " " + l["TotMntNoGrv", "http://cfe.dgi.gub.uy"].InnerText));
      Assert.Equal("1,30,1800;2,70,70;", TestDb.Scalar("SELECT group_concat(RepCodSuc || ',' || RepTotMntNoGrv || ',' || RepTotMntTotal || ';', '') FROM ResumenTipoCompMontos WHERE RepTpoCmp = 101"));
   }

   [Fact]
   public void Contingency_documents_are_counted_one_by_one( )
   {
      // Two type-201 documents of 100 and 50 (150 in all), and one type-221 document of 10 in
      // dollars.
      TestDb.Exec("INSERT INTO FECab (EmpresaId, FECabId, FEFechaAlta, FECabEstado, FECabAptaResumen, FECabFechaResumen, FEIDDocTipoCFE, FETOTTpoMoneda, FETOTMntNoGrv, FETOTMntExpoyAsim) VALUES "
         + "(1, 10, '2026-12-01', 'A', 1, '2026-12-01', 201, 'UYU', 100, 0), (1, 11, '2026-12-01', 'A', 1, '2026-12-01', 201, 'UYU', 50, 0), "
         + "(1, 12, '2026-12-01', 'A', 1, '2026-12-01', 221, 'USD', 0, 10)");
      // With exchange rate 40, the dollar document's 10 becomes 400 pesos.
      TestDb.Exec("UPDATE FECab SET FETOTTpoCambio = 40 WHERE FECabId = 12");
      XmlNamespaceManager ns;
      XmlDocument doc = Parse(TestDb.Summary(), out ns);

      Assert.Equal("2", Text(doc, ns, "//Rsmn_Tck_Cont/RsmnData/CantCFCEmi"));
      Assert.Equal("150", Text(doc, ns, "//Rsmn_Tck_Cont/RsmnData/Montos/Mnts_FyT_Item/TotMntNoGrv"));
      Assert.Equal("1", Text(doc, ns, "//Rsmn_Fac_Exp_Cont/RsmnData/CantCFCEmi"));
      Assert.Equal(400m, decimal.Parse(Text(doc, ns, "//Rsmn_Fac_Exp_Cont/RsmnData/Montos/Mnts_FyT_Item/TotMntExpyAsim")));
      // The 8 seeded documents plus the 3 added here give 11.
      Assert.Equal("11", Text(doc, ns, "/Reporte/Caratula/CantComprobantes"));
   }

   [Fact]
   public void Signing_without_a_certificate_fails_and_saves_nothing( )
   {
      string xml, errormsg;
      // Company 2 is used for the test's missing-certificate case. The result is asserted true
      // alongside the certificate message, with an empty XML and nothing saved.
      Assert.True(new crearresumenxmldgi().executeUdp(2, new DateTime(2026, 12, 1), 1, out xml, out errormsg));
      Assert.Contains("certificado de la empresa 2", errormsg);
      Assert.Equal("", xml);
      Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM Resumen"));
   }

   [Fact]
   public void Saving_the_same_summary_twice_reports_the_failed_save( )
   {
      // The first run saves the summary. The second run below, with the same company and date,
      // must then fail on the existing record.
      TestDb.Summary();
      string xml, errormsg;
      bool error;
      new crearresumenxmldgi().execute(1, new DateTime(2026, 12, 1), 1, out xml, out errormsg, out error);
      Assert.True(error);
      Assert.Equal("El registro ya existe", errormsg);
      // The counts are unchanged after the failed save: still 1 header and 18 type rows, so
      // nothing partial was added.
      Assert.Equal(1L, TestDb.Scalar("SELECT COUNT(*) FROM Resumen"));
      Assert.Equal(18L, TestDb.Scalar("SELECT COUNT(*) FROM ResumenTipoComp"));
   }

   [Fact]
   public void ExecuteSubmit_saves_the_summary_in_the_background( )
   {
      string xml, errormsg;
      bool error;
      // executeSubmit may return before the save is done. The loop polls every 100 ms, up to 300
      // times (about 30 s), until all 18 type rows exist.
      new crearresumenxmldgi().executeSubmit(1, new DateTime(2026, 12, 1), 1, out xml, out errormsg, out error);
      for ( int i = 0 ; i < 300 && (long)TestDb.Scalar("SELECT COUNT(*) FROM ResumenTipoComp") < 18 ; i++ )
      {
         Thread.Sleep(100);
      }
      Assert.Equal(1L, TestDb.Scalar("SELECT COUNT(*) FROM Resumen"));
      Assert.Equal(18L, TestDb.Scalar("SELECT COUNT(*) FROM ResumenTipoComp"));
   }
}
