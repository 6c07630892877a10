/*
 * Lazily creates one shared IXmlHelper by loading the XmlHelper type by name through reflection,
 * with a double-checked lock so concurrent first callers create it only once.
 */
using System;

namespace DalnoVo.Utils
{
    public class XmlProvider
    {
        private static IXmlHelper _instance = null;
        private static object lockHelper = new object();

        public static IXmlHelper GetInstance()
        {
            if (_instance == null)
                lock (lockHelper)
                    if (_instance == null)
                        _instance = (IXmlHelper)Activator.CreateInstance(Type.GetType("DalnoVo.Utils.XmlHelper, DalnoVo.Utils", false, true));

            return _instance;
        }
    }
}
