/*
 * Signs an XML string for a company in two stages: cursor P000J2 fetches the certificate path and
 * password of the Empresa row, then one try block loads the certificate, parses and signs the
 * document, and inserts the Signature element. Any exception in that block becomes errormsg with
 * error set to true. execute resets the outputs and calls initialize before executePrivate,
 * because the data store the cursor needs is created there.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   /// <summary>
   /// Signs an XML document with the company's certificate (the PKCS#12 file and password of its
   /// Empresa row): an enveloped XML signature (RSA-SHA1, inclusive C14N) over the whole document,
   /// appended as the last child of the element named by Nodo. With IncluirCertificado the
   /// signature carries the certificate in its KeyInfo. A company with no usable certificate gives
   /// error = true, the reason in errormsg and no XML.
   /// </summary>
   public class firmarxml : GXProcedure
   {
      public firmarxml( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_EmpresaId ,
                           string aP1_Xml ,
                           string aP2_Nodo ,
                           bool aP3_IncluirCertificado ,
                           out string aP4_XmlFirmado ,
                           out string aP5_errormsg ,
                           out bool aP6_error )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9Xml = aP1_Xml;
         this.AV10Nodo = aP2_Nodo;
         this.AV11IncluirCertificado = aP3_IncluirCertificado;
         this.AV12XmlFirmado = "" ;
         this.AV13errormsg = "" ;
         this.AV14error = false ;
         initialize();
         executePrivate();
         aP4_XmlFirmado=this.AV12XmlFirmado;
         aP5_errormsg=this.AV13errormsg;
         aP6_error=this.AV14error;
      }

      void executePrivate( )
      {
         /* Using cursor P000J2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId});
         // Only a status other than 101 copies the fetched row; otherwise the path and password
         // keep the "" set by initialize, and the certificate is loaded with those.
         if ( pr_default.getStatus(0) != 101 )
         {
            AV15EmpresaCertificado = P000J2_A167EmpresaCertificado[0];
            AV16EmpresaCertificadoClave = P000J2_A168EmpresaCertificadoClave[0];
         }
         pr_default.close(0);
         try
         {
            X509Certificate2 certificado = new X509Certificate2(AV15EmpresaCertificado, AV16EmpresaCertificadoClave);
            XmlDocument documento = new XmlDocument();
            // Whitespace text nodes are kept, so the returned XML keeps the input's layout and the
            // digest covers it as given.
            documento.PreserveWhitespace = true;
            documento.LoadXml(AV9Xml);
            SignedXml firma = new SignedXml(documento);
            firma.SigningKey = certificado.PrivateKey;
            firma.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigC14NTransformUrl;
            firma.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;
            // The empty URI signs the whole document, and the enveloped transform leaves the
            // Signature element out of the digest, which is why it can be appended after
            // ComputeSignature without changing the value.
            Reference referencia = new Reference("");
            referencia.DigestMethod = SignedXml.XmlDsigSHA1Url;
            referencia.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            referencia.AddTransform(new XmlDsigC14NTransform());
            firma.AddReference(referencia);
            if ( AV11IncluirCertificado )
            {
               firma.KeyInfo = new KeyInfo();
               firma.KeyInfo.AddClause(new KeyInfoX509Data(certificado));
            }
            firma.ComputeSignature();
            // descendant-or-self::* visits the root and then every element in document order;
            // LocalName ignores prefixes, and only the first element whose name matches receives
            // the signature.
            foreach ( XmlNode nodo in documento.DocumentElement.SelectNodes("descendant-or-self::*") )
            {
               if ( nodo.LocalName == AV10Nodo )
               {
                  // GetXml returns an element owned by another document, so it is imported with
                  // its subtree before it can be appended here.
                  nodo.AppendChild(documento.ImportNode(firma.GetXml(), true));
                  AV12XmlFirmado = documento.OuterXml;
                  return;
               }
            }
            throw new XmlException("No " + AV10Nodo + " element");
         }
         catch ( Exception e )
         {
            // On this path AV12XmlFirmado keeps "", so callers have to check error rather than the
            // XML.
            AV13errormsg = "No se pudo firmar el XML con el certificado de la empresa " + AV8EmpresaId + ": " + e.Message;
            AV14error = true;
         }
      }

      public override void initialize( )
      {
         AV15EmpresaCertificado = "";
         AV16EmpresaCertificadoClave = "";
         P000J2_A167EmpresaCertificado = new string[] {""} ;
         P000J2_A168EmpresaCertificadoClave = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.firmarxml__default(),
            new Object[][] {
                new Object[] {
               P000J2_A167EmpresaCertificado, P000J2_A168EmpresaCertificadoClave
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private bool AV11IncluirCertificado ;
      private bool AV14error ;
      private string AV9Xml ;
      private string AV10Nodo ;
      private string AV12XmlFirmado ;
      private string AV13errormsg ;
      private string AV15EmpresaCertificado ;
      private string AV16EmpresaCertificadoClave ;
      private IDataStoreProvider pr_default ;
      private string[] P000J2_A167EmpresaCertificado ;
      private string[] P000J2_A168EmpresaCertificadoClave ;
   }
}
