using System;
using System.Linq;
using GenLib.Document;

namespace GenTrigger
{
    class Program
    {
        static void Main(string[] args)
        {
            // Set the current UI culture to English (US)
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");

            // Check if the required arguments are provided
            if (args.Length < 3)
            {
                Console.WriteLine("Not enough arguments. Usage: <template_file> <data_file> <document_file>");
                Environment.Exit(1);
            }

            // Retrieve the file paths from the arguments
            string templateFilePath = args[0];
            string dataFilePath = args[1];
            string documentFilePath = args[2];

            // Get the document manager instance
            DocumentManager documentManager = DocumentManager.Instance;

            try
            {
                // Load the template, preprocess it, create document, and generate the document
                documentManager.LoadTempTemplateFromFile(templateFilePath);
                documentManager.Preprocess();
                documentManager.CreateDocument(documentFilePath);
                documentManager.GenerateDocument(dataFilePath);
                documentManager.Close();

                Console.WriteLine("Document generation successfull!");
            }
            catch (Exception ex)
            {
                documentManager.Close();
                Console.WriteLine(ex.Message);
                Console.WriteLine("Document generation failed!");
            }

            try
            {
                // Close Word processes
                documentManager.CloseWordProcesses();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Unable to close MS Word processes: " + ex.Message);
            }

            // Wait for a key press before exiting
            Console.ReadKey();
        }
    }
}
