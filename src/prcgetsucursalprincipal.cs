/*
 * Reads EmpresaSucursalPrincipal from one Empresa row by EmpresaId through cursor P000G2. execute
 * resets the output to 0, calls initialize to bind the buffer, runs the query and returns the
 * value as a short.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   /// <summary>
   /// The DGI code of the company's main branch, 0 for an unknown company.
   /// </summary>
   public class prcgetsucursalprincipal : GXProcedure
   {
      public prcgetsucursalprincipal( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( long aP0_EmpresaId ,
                           out short aP1_EmpresaSucursalPrincipal )
      {
         this.AV8EmpresaId = aP0_EmpresaId;
         this.AV9EmpresaSucursalPrincipal = 0 ;
         initialize();
         executePrivate();
         aP1_EmpresaSucursalPrincipal=this.AV9EmpresaSucursalPrincipal;
      }

      void executePrivate( )
      {
         /* Using cursor P000G2 */
         pr_default.execute(0, new Object[] {AV8EmpresaId});
         // With status 101 the buffer is not read, and the 0 from execute is returned.
         if ( pr_default.getStatus(0) != 101 )
         {
            AV9EmpresaSucursalPrincipal = P000G2_A163EmpresaSucursalPrincipal[0];
         }
         pr_default.close(0);
      }

      public override void initialize( )
      {
         // The buffer is typed short because getResults fills it with getShort; a buffer of
         // another type would fail at the cast there.
         P000G2_A163EmpresaSucursalPrincipal = new short[1] ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.prcgetsucursalprincipal__default(),
            new Object[][] {
                new Object[] {
               P000G2_A163EmpresaSucursalPrincipal
               }
            }
         );
      }

      private long AV8EmpresaId ;
      private short AV9EmpresaSucursalPrincipal ;
      private IDataStoreProvider pr_default ;
      private short[] P000G2_A163EmpresaSucursalPrincipal ;
   }
}
