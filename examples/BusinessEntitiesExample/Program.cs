/*
 * Takes one optional argument, a path to an XML file. It prints one settings entity and a
 * two-entry collection as XML, and looks up values by key alone and by service plus key. It then
 * parses a vendor update from the file, or from built-in text, and prints each vendor. A missing
 * file makes File.ReadAllText throw before anything is parsed.
 */
using System;
using JALLALIN.RezLink.BusinessEntities;

namespace BusinessEntitiesExample
{
    // Uses the business entities as a caller would: fills an entity and a collection, writes them to XML,
    // reads an XML text back, and looks a setting up.
    public static class Program
    {
        public static int Main(string[] args)
        {
            ZalreTorAppSettings timeout = new ZalreTorAppSettings
            {
                AppSettingsID = 1,
                ServiceName = "FlightQueryService",
                Key = "TimeoutSeconds",
                Value = "30"
            };
            Console.WriteLine("Entity:");
            Console.WriteLine(timeout.ToXmlString());

            // The first entry is the same object printed above, so both outputs show the same
            // values.
            ZalreTorAppSettingsCollection settings = new ZalreTorAppSettingsCollection();
            settings.Add(timeout);
            settings.Add(new ZalreTorAppSettings { AppSettingsID = 2, ServiceName = "MailService", Key = "Sender", Value = "dispatch@example.com" });
            Console.WriteLine("Collection:");
            Console.WriteLine(settings.ToXmlString());

            // This lookup gives only the key, while the next one also names the service.
            Console.WriteLine("TimeoutSeconds = " + settings.GetValue("TimeoutSeconds"));
            Console.WriteLine("MailService/Sender = " + settings.GetValue("MailService", "Sender"));

            // With a path argument, the file's contents replace the built-in sample, which holds a
            // single vendor record.
            string xml = args.Length > 0 ? System.IO.File.ReadAllText(args[0]) :
                "<CustomerVendorUpdate><VendorInformations>" +
                "<taUpdateCreateVendorRcd><VENDORID>V100</VENDORID><VENDNAME>Blue Line Cars</VENDNAME><CITY>Boston</CITY></taUpdateCreateVendorRcd>" +
                "</VendorInformations></CustomerVendorUpdate>";
            CustomerVendorUpdate update = CustomerVendorUpdate.ConvertToObject(xml);
            Console.WriteLine("Read back:");
            // Prints one line per vendor as "id name (city)", e.g. "V100 Blue Line Cars (Boston)"
            // for the built-in sample.
            foreach (VendorInfo vendor in update.VendorInformations)
            {
                Console.WriteLine(vendor.VENDORID + " " + vendor.VENDNAME + " (" + vendor.CITY + ")");
            }
            return 0;
        }
    }
}
