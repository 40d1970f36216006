/*
 * Reads EmpresaRUC from one Empresa row by EmpresaId through cursor P000F2. execute resets the
 * output, calls initialize to bind the buffer, runs the query and returns what it left.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   /// <summary>
   /// The company's RUC (its DGI tax number), 0 for an unknown company.
   /// </summary>
   public class prcgetruc : GXProcedure
   {
      public prcgetruc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_EmpresaId ,
                           out long aP1_EmpresaRUC )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9EmpresaRUC = 0 ;
         initialize();
         executePrivate();
         aP1_EmpresaRUC=this.AV9EmpresaRUC;
      }

      void executePrivate( )
      {
         /* Using cursor P000F2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId});
         // With status 101 the buffer is not read, and the 0 from execute is what the caller gets.
         if ( pr_default.getStatus(0) != 101 )
         {
            AV9EmpresaRUC = P000F2_A162EmpresaRUC[0];
         }
         pr_default.close(0);
      }

      public override void initialize( )
      {
         // The long buffer here receives column 1 through getLong in prcgetruc__default.
         P000F2_A162EmpresaRUC = new long[1] ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.prcgetruc__default(),
            new Object[][] {
                new Object[] {
               P000F2_A162EmpresaRUC
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private long AV9EmpresaRUC ;
      private IDataStoreProvider pr_default ;
      private long[] P000F2_A162EmpresaRUC ;
   }
}
