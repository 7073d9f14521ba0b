///////////////////////////////////////////////////////////////////////
// MT1Q4.cs - Create message, show available templates              //
///////////////////////////////////////////////////////////////////////

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Utilities;

namespace MT1Q4
{
    /// <summary>
    /// Loads an XML file of message templates, prints each top-level template's name and
    /// description, then fills the insertElement template from a DBElementProxy to build an insert
    /// message body. showTemplates only reads the document. buildInsertMessageBody writes into the
    /// loaded document itself, so repeated calls on one XDocument add their child keys and payload
    /// items after those already there. Main runs the two in that order.
    /// </summary>
    class MT1Q4
    {
        /// <summary>
        /// Flat carrier for one element's fields; children and payload start as empty lists, so
        /// callers can Add directly, and an empty list yields no nested elements.
        /// </summary>
        public class DBElementProxy
        {
            public string name { get; set; }
            public string descr { get; set; }
            public List<string> children { get; set; } = new List<string>();
            public string timeStamp { get; set; }
            public List<string> payload { get; set; } = new List<string>();
        }

        /// <summary>
        /// Private projection used only by showTemplates to pair a template's tag name with its
        /// description text.
        /// </summary>
        private class Item
        {
            public string name { get; set; }
            public string descr { get; set; }
        }

        public static void showTemplates(XDocument doc)
        {
            //Queries to process only the children (2nd level elements), 
            //generate a sequence of Item representing them, and use the sequence 
            //to display name and description

            var result = from x in doc.Element("messages").Elements()
                         select new Item
                         {
                             // The name is the element's tag name; every template needs a
                             // description child, or reading Value throws NullReferenceException.
                             name = x.Name.ToString(),
                             descr = x.Element("description").Value
                         };

            // The query is deferred, so it is this enumeration that actually walks the document.
            Action<IEnumerable<Item>> show = (items) => {
                foreach (var item in items)
                {
                    Console.Write("\n  {0}", item.name);
                    Console.Write("\n  - {0}", item.descr);
                }
            };

            show(result);

            Console.WriteLine();
        }

        public static string buildInsertMessageBody(XDocument doc, string key, DBElementProxy proxy)
        {
            // Needs a messages root whose insertElement holds key, name, descr, timeStamp,
            // children and payload; a missing one throws, and setting Value to null throws too.
            XElement data = doc.Element("messages").Element("insertElement");
            data.Element("key").Value = key;
            data.Element("name").Value = proxy.name;
            data.Element("descr").Value = proxy.descr;
            data.Element("timeStamp").Value = proxy.timeStamp;

            // Each child key becomes a key element, so children key2 and key3 give two key entries
            // under children.
            foreach(var child in proxy.children)
            {
                XElement key_elem = new XElement("key");
                key_elem.Value = child;
                data.Element("children").Add(key_elem);
            }

            foreach(var payload_item in proxy.payload)
            {
                XElement payload_elem = new XElement("item");
                payload_elem.Value = payload_item;
                data.Element("payload").Add(payload_elem);
            }

            // Returns only the filled insertElement subtree as indented XML text, not the whole
            // document.
            return data.ToString();
        }

        #region TEST_STUB
        static void Main(string[] args)
        {
            Utilities.Utilities.title("MT1Q4 - Create Insert Message", '=');
            Console.WriteLine();
            Utilities.Utilities.title("Available message templates", '-');
            // The path is relative to the working directory.
            XDocument doc = XDocument.Load("../../MsgTemplates.xml");
            showTemplates(doc);
            Console.WriteLine();
            Utilities.Utilities.title("Insert element message body", '-');

            DBElementProxy proxy = new DBElementProxy();
            proxy.name = "testElement";
            proxy.descr = "test element";
            proxy.children.Add("key2");
            proxy.children.Add("key3");
            // Local time, formatted with the current culture.
            proxy.timeStamp = DateTime.Now.ToString();
            proxy.payload.Add("item1");
            proxy.payload.Add("item2");
            Console.Write("\n{0}", buildInsertMessageBody(doc, "key1", proxy));
            Console.Write("\n\n");
        }
        #endregion
    }
}
