// Stand-in for the GeneXus .NET web runtime: a page is an ASP.NET HTTP handler, written from the
// callers in src/.
using System;
using System.Collections.Generic;
using System.Web;
using GeneXus.Application;
using GeneXus.Data;

namespace GeneXus.Http
{
   /// <summary>The messages a request gathers for its page.</summary>
   public class GxMessageList
   {
      public List<string> Items { get; } = new List<string>();

      public void addItem( string text, int type, string field )
      {
         Items.Add(text);
      }
   }

   public abstract class GXDataArea : IHttpHandler
   {
      protected IGxContext context;
      protected GxMessageList GX_msglist;
      string[] parms;
      int nextPar;

      public bool IsReusable { get { return false; } }

      /// <summary>Each request gets its own context and data stores, closed when the page is done.</summary>
      public void ProcessRequest( HttpContext httpContext )
      {
         context = new GxContext(httpContext);
         DataStoreUtil.LoadDataStores(context);
         GX_msglist = new GxMessageList();
         parms = HttpUtility.UrlDecode(httpContext.Request.Url.Query.TrimStart('?')).Split(',');
         nextPar = 0;
         try
         {
            webExecute();
         }
         finally
         {
            context.CloseConnections();
         }
      }

      public abstract void webExecute( );

      /// <summary>The posted value of a form field, "" when absent.</summary>
      protected string cgiGet( string name ) { return context.HttpContext.Request.Form[name] ?? ""; }

      /// <summary>The next comma-separated parameter of the query string, "" past the last.</summary>
      protected string GetNextPar( ) { return nextPar < parms.Length ? parms[nextPar++] : ""; }
   }
}
