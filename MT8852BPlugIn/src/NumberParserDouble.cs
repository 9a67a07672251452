/*
 * Parses text as a double using the caller's NumberStyles and the current culture, and returns it
 * boxed as an object.
 */
using System;
using System.Globalization;

namespace MT8852BPlugIn
{
  [Serializable]
  public class NumberParserDouble : INumberParser
  {
    #region INumberParser Members

    public object Parse( string text, NumberStyles styles )
    {
      return double.Parse( text, styles );
    }

    #endregion
  }
}
