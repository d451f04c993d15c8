/*
 * Runs a console update by loading a scenario, trimming it and executing it through
 * ScenarioController. Uninstall, delete-file and restore-file operations are removed from the
 * loaded scenario, and only the last uninstall operation is added back. The file name of that
 * operation gives a process name, used for the console title and for waiting until those processes
 * exit before the scenario runs. Any exception escaping the run is printed and sets exit code 1.
 */
using System;
using System.Collections.Generic;
using renritia.Updating.Controllers;
using renritia.Updating.Model.BaseOperations;
using renritia.Updating.Model.Components;
using System.Diagnostics;
using renritia.Updating.Model;

namespace renritia.Updating.OutUpdater {
   class Program {

      static void Main (string[] args) {
         RunUpdate ();
      }

      static void RunUpdate () {
         try {
            Console.WriteLine ("Installing updates...");
            Scenario scenario;
            if ((scenario = UpdateController.LoadScenarioData ()) != null) {

               // Captured before the clears below, which remove these operations from the
               // scenario.
               List<OperationFactory> uninstallOperationList = UpdateController.GetOperationListByType (scenario, OperationType.Uninstall);
               UpdateController.ClearFromOperationType (OperationType.Uninstall, ref scenario);
               UpdateController.ClearFromOperationType (OperationType.DeleteFile, ref scenario);
               UpdateController.ClearFromOperationType (OperationType.RestoreFile, ref scenario);
               if (uninstallOperationList.Count > 0) {
                  OperationFactory operationFactory = uninstallOperationList [uninstallOperationList.Count - 1];
                  scenario.AddItem (operationFactory);

                  // The cast throws if fsItem is not an mFile; the outer catch then reports the
                  // error and ends the run with a failure code.
                  string mainProcessName = ((mFile)operationFactory.fsItem).FileName;
                  // Drops the last four characters, e.g. "App.exe" becomes "App", the form
                  // GetProcessesByName matches. A name under four characters throws, landing in
                  // the outer catch.
                  mainProcessName = mainProcessName.Substring (0, mainProcessName.Length - 4);
                  SetTitle (mainProcessName);
                  // Blocks until each matching process exits, so the scenario runs only
                  // afterwards.
                  WaitForMainProcessExit (mainProcessName);
               }
               ScenarioController.RunScenario (scenario);
            }
            Console.WriteLine ("Updates has been installed successfully.");
         } catch (Exception ex) {
            Console.WriteLine (ex.ToString ());
            Environment.ExitCode = 1;
         }
      }

      static void SetTitle (string inMainProcessName) {
         Console.Title = $"{inMainProcessName} Update";
      }

      static void WaitForMainProcessExit (string inMainProcessName) {
         try {
            Console.WriteLine ($"Waiting for { inMainProcessName } closes...");
            Process [] processes = Process.GetProcessesByName (inMainProcessName);
            foreach (Process proc in processes) {
               proc.WaitForExit ();
            }
         } catch (Exception ex) {
            Console.WriteLine (ex.ToString ());
         }

      }
   }
}
