// Stand-in for the GeneXus .NET runtime (not available from any registry): the context, its
// local utilities and the procedure base class, written from the callers in src/.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using GeneXus.Data;
using GeneXus.Http;

namespace GeneXus.Application
{
   public interface IGxContext
   {
      int Gx_err { get; set; }
      LocalUtil localUtil { get; }
      HttpAjaxContext httpAjaxContext { get; }
      HttpContext HttpContext { get; }
      IGxDataStore GetDataStore( string name );
      void AddDataStore( string name, IGxDataStore ds );
      void SetDefaultTheme( string theme );
      void SetSubmitInitialConfig( IGxContext context );
      void CloseConnections( );
      string GetMessage( string id, object[] args );
      string GetMessage( string id, string language );
      void WriteHtmlText( string text );
   }

   public class GxContext : IGxContext
   {
      static readonly Dictionary<string, string> messages = new Dictionary<string, string> {
         {"GXM_faildate", "El valor de {0} no es una fecha válida"},
         {"GXM_badnum", "Número no válido"},
         {"GXM_noupdate", "El registro ya existe"},
      };
      readonly Dictionary<string, IGxDataStore> dataStores = new Dictionary<string, IGxDataStore>();

      public GxContext( ) { localUtil = new LocalUtil(); httpAjaxContext = new HttpAjaxContext(); }
      public GxContext( HttpContext httpContext ) : this() { HttpContext = httpContext; }

      public int Gx_err { get; set; }
      public LocalUtil localUtil { get; }
      public HttpAjaxContext httpAjaxContext { get; }
      public HttpContext HttpContext { get; }
      public string Theme { get; private set; }

      public IGxDataStore GetDataStore( string name ) { return dataStores[name]; }
      public void AddDataStore( string name, IGxDataStore ds ) { dataStores[name] = ds; }
      public void SetDefaultTheme( string theme ) { Theme = theme; }

      /// <summary>A submitted run works on the caller's database.</summary>
      public void SetSubmitInitialConfig( IGxContext context )
      {
         ((GxDataStore)GetDataStore("Default")).DataSource = ((GxDataStore)context.GetDataStore("Default")).DataSource;
      }

      public void CloseConnections( )
      {
         foreach (IGxDataStore ds in dataStores.Values)
            ((GxDataStore)ds).Close();
      }

      public string GetMessage( string id, object[] args ) { return string.Format(messages[id], args); }
      public string GetMessage( string id, string language ) { return messages[id]; }
      public void WriteHtmlText( string text ) { HttpContext.Response.Write(text); }
   }

   /// <summary>Parsing of the values typed in a page.</summary>
   public class LocalUtil
   {
      static readonly string[][] dateFormats = {
         new[] {"yyyy/M/d", "yyyy-M-d"}, null, new[] {"d/M/yyyy", "d/M/yy"} };

      public decimal CToN( string text, string thousandsSep, string decimalSep )
      {
         decimal value;
         string s = (text ?? "").Trim().Replace(thousandsSep, "").Replace(decimalSep, ".");
         return decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0;
      }

      /// <summary>0 when the text is a valid date (or empty) in the format, 1 otherwise.</summary>
      public int VCDate( string text, int fmt )
      {
         DateTime d;
         return string.IsNullOrWhiteSpace(text) || TryDate(text, fmt, out d) ? 0 : 1;
      }

      public DateTime CToD( string text, int fmt )
      {
         DateTime d;
         return TryDate(text, fmt, out d) ? d : DateTime.MinValue;
      }

      static bool TryDate( string text, int fmt, out DateTime d )
      {
         return DateTime.TryParseExact((text ?? "").Trim(), dateFormats[fmt], CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
      }
   }

   /// <summary>Records the attributes a request assigns for the page (the focus control among them).</summary>
   public class HttpAjaxContext
   {
      readonly Dictionary<string, string> attributes = new Dictionary<string, string>();

      public void ajax_rsp_assign_attri( string cmpContext, bool sendAjax, string name, string value )
      {
         attributes[name] = value;
      }

      public string GetAttri( string name )
      {
         string value;
         return attributes.TryGetValue(name, out value) ? value : "";
      }
   }
}

namespace GeneXus.Procedure
{
   using GeneXus.Application;

   public abstract class GXProcedure
   {
      protected IGxContext context;
      protected bool IsMain;

      public abstract void initialize( );

      /// <summary>Nothing outlives a run here: the connections are closed by cleanup.</summary>
      protected void exitApplication( )
      {
      }
   }
}

// src/ names these namespaces in using lines only; a type makes them exist.
namespace GeneXus.WebControls { internal class NamespaceAnchor { } }
namespace GeneXus.XML { internal class NamespaceAnchor { } }
namespace GeneXus.Search { internal class NamespaceAnchor { } }
namespace GeneXus.Encryption { internal class NamespaceAnchor { } }
namespace GeneXus.Metadata { internal class NamespaceAnchor { } }
namespace GeneXus.Http.Client { internal class NamespaceAnchor { } }
