// Stand-in for the NCS iConnect client libraries (hierarchical parameters, messaging, WinForm
// helpers): each reads the application server stand-in. Written from this project's calls; it
// is not the vendor's code.
using System;
using System.Collections.Generic;
using Stubs.Server;

namespace NCS.IConnect.Hierarchy.Parameter
{
    public class ParameterManager
    {
        public ParameterManager(string providerName)
        {
        }

        /// <summary>The server's parameter at the path, or null.</summary>
        public string GetValueByPath(string path)
        {
            return ApplicationServer.Current.Parameter(path);
        }
    }
}

namespace NCS.IConnect.Messaging
{
    public class InternalMessageEntry
    {
        public string Category { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
    }

    public static class MessageManagerFactory
    {
        private static readonly MessageManager _manager = new MessageManager();

        public static MessageManager Create()
        {
            return _manager;
        }
    }

    public class MessageManager
    {
        private readonly Dictionary<string, InternalMessageEntry> _cache = new Dictionary<string, InternalMessageEntry>();

        internal MessageManager() { }

        /// <summary>The message, read from the server once and then from the cache.</summary>
        public InternalMessageEntry GetMessage(string category, string code)
        {
            string key = category + "/" + code;
            lock (_cache)
            {
                InternalMessageEntry entry;
                if (!_cache.TryGetValue(key, out entry))
                {
                    string text = ApplicationServer.Current.Message(category, code);
                    if (text == null)
                    {
                        throw new KeyNotFoundException("Message " + key + " does not exist.");
                    }
                    entry = new InternalMessageEntry { Category = category, Code = code, Message = text };
                    _cache.Add(key, entry);
                }
                return entry;
            }
        }
    }
}

namespace NCS.IConnect.Helpers.WinForm
{
    public class FormHelper
    {
    }
}
