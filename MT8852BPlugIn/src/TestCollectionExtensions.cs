/*
 * Adds a test to a dictionary keyed by its AbrivatedTestName; Dictionary.Add throws
 * ArgumentException if that name is already present.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using MT8852BPlugIn.Standards;

namespace MT8852BPlugIn
{
    [Serializable]
    public static class TestCollectionExtensions
    {
        public static void Add(this Dictionary<AbrivatedTestNames, IBaseTest> collection, IBaseTest test)
        {
            collection.Add(test.AbrivatedTestName, test);
        }
    }
}
