using System;
using System.IO;
using System.Linq;
using System.Net;
using DalvoVo;
using Microsoft.TeamFoundation.WorkItemTracking.Client;

namespace DalvoVoExample
{
    /// <summary>
    /// The wrapper library's caller: connects to the work-item server at the URL (default: the sample
    /// server that App.config points at a fresh copy of DalvoVoSample.xml), lists what a project holds, runs its
    /// queries, and creates and saves a new work item.
    /// Usage: DalvoVoExample.exe [SERVER-URL [PROJECT]]
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            try
            {
                return Run(args);
            }
            catch (Exception ex) when (ex is WebException || ex is ValidationException)
            {
                // The server's refusal (an unknown server URL, a value outside the allowed values, a missing
                // required field): its message, no stack trace.
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
        }

        private static int Run(string[] args)
        {
            // The sample server works on a fresh copy of the sample data at each start.
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(folder, "DalvoVoSample.xml"), Path.Combine(folder, "DalvoVoExample.work.xml"), true);
            var configuration = new ServerConfiguration
            {
                ServerUrl = args.Length > 0 ? args[0] : "http://localhost:8080/tfs",
                UserName = Environment.UserName
            };
            string projectName = args.Length > 1 ? args[1] : "Alpha";

            using (var server = new ServerController(configuration))
            {
                Console.WriteLine("Projects:");
                server.GetAllProjects().ForEach(p => Console.WriteLine("  {0} {1}", p.ID, p.Name));

                TfsProject project = server.GetProject(projectName);
                if (project == null)
                {
                    Console.Error.WriteLine("No project '{0}'.", projectName);
                    return 1;
                }

                var controller = new ProjectController(configuration, project);
                Console.WriteLine("Work item types of {0}:", project.Name);
                controller.GetWorkItemTypes().ForEach(t => Console.WriteLine("  {0}: {1}", t.Name, t.Description));

                Console.WriteLine("Stored queries of {0}:", project.Name);
                TfsStoredQueryCollection queries = controller.GetStoredQueries();
                queries.ForEach(q => Console.WriteLine("  {0} {1}", q.QueryGuid, q.Name));

                if (queries.Count > 0)
                {
                    TfsStoredQuery query = controller.GetStoredQuery(queries[0].QueryGuid);
                    Print("Stored query '" + query.Name + "':", controller.GetWorkItemsByStoredQuery(query));
                }

                Print("By IDs 1, 3, 999:", controller.GetWorkItemsByIDs(1, 3, 999));
                Print("By title 'crash':", controller.GetWorkItemsByTitle("crash"));
                Print("By title 'crash' of type Bug:", controller.GetWorkItemsByTitle("crash", "Bug"));

                TfsWorkItemType bug = controller.GetWorkItemTypes().First(t => t.Name == "Bug");
                TfsWorkItem item = bug.NewWorkItem();
                item.Title = "Crash report from the example";
                // Only the fields the project's Bug type has (Beta's has neither Description nor Priority).
                if (item.Fields.GetByName("Description") != null)
                {
                    item.Description = "Created by DalvoVoExample.";
                }
                if (item.Fields.GetByName("Priority") != null)
                {
                    item["Priority"] = "3";
                }
                item.Save();
                Console.WriteLine("Created and saved:");
                Console.WriteLine("  #{0} [{1}] {2} ({3}), rev {4}, by {5}",
                    item.ID, item.Type.Name, item.Title, item.State, item.Rev, item.ChangedBy);
                foreach (string name in new[] { "Priority", "Severity" }.Where(n => item.Fields.GetByName(n) != null))
                {
                    Console.WriteLine("  {0}: {1}", name, item[name]);
                }
            }

            return 0;
        }

        private static void Print(string caption, TfsWorkItemCollection items)
        {
            Console.WriteLine(caption);
            items.ForEach(i => Console.WriteLine("  #{0} [{1}] {2} ({3})", i.ID, i.Type.Name, i.Title, i.State));
        }
    }
}
