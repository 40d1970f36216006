/*
 * Returns the TasaIVAMinima of the first row that cursor P000H2 yields for a date, and 0 when it
 * yields none.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   /// <summary>
   /// The minimum VAT rate in force on a date: the rate of the latest TasaIVA row from that date or before.
   /// </summary>
   public class prcgetivatasaminima : GXProcedure
   {
      public prcgetivatasaminima( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( DateTime aP0_Fecha ,
                           out decimal aP1_TasaIVAMinima )
      {
         this.AV8Fecha = aP0_Fecha;
         this.AV9TasaIVAMinima = 0 ;
         initialize();
         executePrivate();
         aP1_TasaIVAMinima=this.AV9TasaIVAMinima;
      }

      void executePrivate( )
      {
         /* Using cursor P000H2 */
         pr_default.execute(0, new Object[] {AV8Fecha});
         // The cursor sorts by TasaIVAFecha descending and only its first row is read, so the
         // newest row dated on or before the date wins; for a date between two rows' dates, the
         // earlier row's rate comes back. Status 101 leaves the 0 set in execute.
         if ( pr_default.getStatus(0) != 101 )
         {
            AV9TasaIVAMinima = P000H2_A165TasaIVAMinima[0];
         }
         pr_default.close(0);
      }

      public override void initialize( )
      {
         // This must run before the query: it creates the one-element buffer the cursor fills and
         // binds it to cursor 0.
         P000H2_A165TasaIVAMinima = new decimal[1] ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.prcgetivatasaminima__default(),
            new Object[][] {
                new Object[] {
               P000H2_A165TasaIVAMinima
               }
            }
         );
      }

      private DateTime AV8Fecha ;
      private decimal AV9TasaIVAMinima ;
      private IDataStoreProvider pr_default ;
      private decimal[] P000H2_A165TasaIVAMinima ;
   }
}
