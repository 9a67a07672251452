/*
 * Keeps per-type lookup tables of number parsers and converters, with one shared instance reached
 * through Helper that is created on first access; callers register with AddParser or AddConverter,
 * then look up by the same Type.
 */
using System;
using System.Collections.Generic;

namespace MT8852BPlugIn.TypesAndExtensions
{
    public class NumberHelper
    {
        static NumberHelper helper;
        readonly Dictionary<Type, INumberParser> parsers = new Dictionary<Type,INumberParser>();
        readonly Dictionary<Type, INumberConverter> converters = new Dictionary<Type,INumberConverter>();

        public NumberHelper()
        { }

        public void AddParser(Type type, INumberParser parser)
        {
            // Dictionary.Add throws ArgumentException if the type already has a parser, so each
            // type can be registered only once.
            parsers.Add(type, parser);
        }

        public void AddConverter(Type type, INumberConverter converter)
        {
            converters.Add(type, converter);
        }

        public static NumberHelper Helper
        {
            get
            {
                if (helper == null)
                {
                    helper = new NumberHelper();
                }
                return helper;
            }
        }

        public INumberParser GetParser(Type type)
        {
            if (parsers.ContainsKey(type))
            {
                return parsers[type];
            }
            // Null, not an exception, signals an unregistered type.
            return null;
        }

        public INumberConverter GetConverter(Type type)
        {
            if (converters.ContainsKey(type))
            {
                return converters[type];
            }
            return null;
        }
    }
}
