using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Word = Microsoft.Office.Interop.Word;

namespace GenLib.Document
{
    public static class DocumentUtil
    {
        //Uruge for saving refence of the process
        public static List<Process> currentWordProcesses = new List<Process>();

        /// <summary>
        /// Load document to Word application.
        /// </summary>
        /// <param name="filePath">The file path to load.</param>
        /// <param name="isReadOnly">The <c>true</c> if document will be ReadOnly, otherwise <c>false</c>.</param>
        public static Word.Document LoadWordFile(string filePath, bool isReadOnly)
        {
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException(ErrorType.FILE_NOT_FOUND + "File path: " + filePath);
            }
            var wordBeforeAppl = GetWordProcesses();
            Word.Application wordApplication = new Word.Application();
            var wordAfterAppl = GetWordProcesses();
            GetCurrentProcess(wordBeforeAppl, wordAfterAppl);
            wordApplication.Visible = false;
            object path = filePath;
            object missing = Type.Missing;
            object readOnly = isReadOnly;
            return wordApplication.Documents.Open(ref path, ref missing, ref readOnly, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
        }

        /// <summary>
        /// Compare process and return current process.
        /// </summary>
        /// <param name="processesBefore">Current process array before opening Word Document.</param>
        /// <param name="processesAfter">Current process array after opening Word Document.</param>
        private static void GetCurrentProcess(Process[] processesBefore, Process[] processesAfter)
        {
            // If the length of processesAfter is smaller, no new process exist.
            if (processesAfter.Length < processesBefore.Length)
            {
                return;
            }

            bool isInList;
            foreach (var process in processesAfter)
            {
                isInList = false;
                foreach (var pb in processesBefore)
                {
                    if (pb.Id == process.Id)
                    {
                        isInList = true;
                        break;
                    }
                }
                // If process is not in processesBefore array, it means this process is launched by program.
                if (!isInList)
                {
                    currentWordProcesses.Add(process);
                }
            }
        }

        /// <summary>
        /// Return process array that called Word.
        /// </summary>
        private static Process[] GetWordProcesses()
        {
            return Process.GetProcessesByName("WINWORD");
        }
    }
}
