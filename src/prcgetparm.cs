/*
 * Looks up ParametroValor by ParametroCodigo with cursor P000E2 and hands it back through
 * execute's out parameter.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   /// <summary>
   /// The value of a parameter of the Parametros table, "" when it is not there.
   /// </summary>
   public class prcgetparm : GXProcedure
   {
      public prcgetparm( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_ParametroCodigo ,
                           out string aP1_ParametroValor )
      {
         this.AV8ParametroCodigo = aP0_ParametroCodigo;
         this.AV9ParametroValor = "" ;
         initialize();
         executePrivate();
         aP1_ParametroValor=this.AV9ParametroValor;
      }

      void executePrivate( )
      {
         /* Using cursor P000E2 */
         pr_default.execute(0, new Object[] {AV8ParametroCodigo});
         // Only a status other than 101 copies the value; otherwise the "" set in execute is
         // returned, so the caller sees a missing code and a stored empty value the same way.
         if ( pr_default.getStatus(0) != 101 )
         {
            AV9ParametroValor = P000E2_A161ParametroValor[0];
         }
         pr_default.close(0);
      }

      public override void initialize( )
      {
         // Creates the one-element buffer and binds it to cursor 0 of prcgetparm__default; execute
         // calls this before every run, so each call starts with a fresh buffer.
         P000E2_A161ParametroValor = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.prcgetparm__default(),
            new Object[][] {
                new Object[] {
               P000E2_A161ParametroValor
               }
            }
         );
      }

      private string AV8ParametroCodigo ;
      private string AV9ParametroValor ;
      private IDataStoreProvider pr_default ;
      private string[] P000E2_A161ParametroValor ;
   }
}
