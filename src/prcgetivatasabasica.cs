/*
 * Returns the TasaIVABasica of the first row that cursor P000I2 yields for a date, and 0 when it
 * yields none.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   /// <summary>
   /// The basic VAT rate in force on a date: the rate of the latest TasaIVA row from that date or before.
   /// </summary>
   public class prcgetivatasabasica : GXProcedure
   {
      public prcgetivatasabasica( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( DateTime aP0_Fecha ,
                           out decimal aP1_TasaIVABasica )
      {
         this.AV8Fecha = aP0_Fecha;
         this.AV9TasaIVABasica = 0 ;
         initialize();
         executePrivate();
         aP1_TasaIVABasica=this.AV9TasaIVABasica;
      }

      void executePrivate( )
      {
         /* Using cursor P000I2 */
         pr_default.execute(0, new Object[] {AV8Fecha});
         // The cursor sorts by TasaIVAFecha descending and only its first row is read, so the
         // newest row dated on or before the date wins; for a date between two rows' dates, the
         // earlier row's rate comes back. Status 101 leaves the 0 set in execute.
         if ( pr_default.getStatus(0) != 101 )
         {
            AV9TasaIVABasica = P000I2_A166TasaIVABasica[0];
         }
         pr_default.close(0);
      }

      public override void initialize( )
      {
         // This must run before the query: it creates the one-element buffer the cursor fills and
         // binds it to cursor 0.
         P000I2_A166TasaIVABasica = new decimal[1] ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.prcgetivatasabasica__default(),
            new Object[][] {
                new Object[] {
               P000I2_A166TasaIVABasica
               }
            }
         );
      }

      private DateTime AV8Fecha ;
      private decimal AV9TasaIVABasica ;
      private IDataStoreProvider pr_default ;
      private decimal[] P000I2_A166TasaIVABasica ;
   }
}
