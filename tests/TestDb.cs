using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Programs;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The tests' database (test.db, as App.config names it), made from the schema and the example data.</summary>
static class TestDb
{
   public static void Reset( )
   {
      // The data layer reads its setting before any test starts System.Web.
      DataStoreUtil.LoadDataStores(new GxContext());
      File.Delete("test.db");
      Exec(File.ReadAllText("schema.sql") + File.ReadAllText("data.sql"));
   }

   public static void Exec( string sql )
   {
      Scalar(sql);
   }

   public static object Scalar( string sql )
   {
      using (SqliteConnection connection = new SqliteConnection("Data Source=test.db;Default Timeout=30"))
      {
         connection.Open();
         return new SqliteCommand(sql, connection).ExecuteScalar();
      }
   }

   /// <summary>Runs the summary of company 1 for 2026-12-01, sequence 1.</summary>
   public static string Summary( )
   {
      string xml, errormsg;
      bool error;
      new crearresumenxmldgi().execute(1, new DateTime(2026, 12, 1), 1, out xml, out errormsg, out error);
      Assert.False(error, errormsg);
      return xml;
   }
}
