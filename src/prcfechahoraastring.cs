/*
 * Formats a DateTime as text with a single ToString call; execute copies the input in, runs it and
 * returns the text.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   /// <summary>
   /// A date and time as xs:dateTime text with the server's offset, for example
   /// 2026-12-13T10:44:48-03:00.
   /// </summary>
   public class prcfechahoraastring : GXProcedure
   {
      public prcfechahoraastring( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( DateTime aP0_FechaHora ,
                           out string aP1_FechaHoraTexto )
      {
         this.AV8FechaHora = aP0_FechaHora;
         this.AV9FechaHoraTexto = "" ;
         initialize();
         executePrivate();
         aP1_FechaHoraTexto=this.AV9FechaHoraTexto;
      }

      void executePrivate( )
      {
         // The quoted 'T' is written as is, HH is the 24-hour clock, zzz gives the signed
         // hours-and-minutes offset, and InvariantCulture keeps the separators and digits the same
         // under any server culture.
         AV9FechaHoraTexto = AV8FechaHora.ToString("yyyy-MM-dd'T'HH:mm:sszzz", System.Globalization.CultureInfo.InvariantCulture);
      }

      public override void initialize( )
      {
      }

      private DateTime AV8FechaHora ;
      private string AV9FechaHoraTexto ;
   }
}
