/*
 * Holds the device settings read from or written to the logger: the station serial SS, the station
 * ID and five numeric SK values. TerminalThread fills them one reply line at a time through
 * ParseRV and Push.
 */
using System ;

using ClassLibraryBase ;
using TelneTec ;

namespace PlugInModel831
{
  public class DeviceParameterSet : DeviceParameterSetBase
  {
    public Double SK1 ;
    public Double SK2 ;
    public Double SK3 ;
    public Double SK4 ;
    public Double SK5 ;


    #region Virtual Public Functions

    /// <summary>
    /// Rejects any version reply that does not contain "831". Only matching replies reach the base
    /// parsing, so a reply from another model yields false.
    /// </summary>
    protected override Boolean ExecParseRV ( string Line )
    {
      Boolean Result = Line.IndexOf ( "831" ) >= 0 ;

      if ( Result )
        Result = base.ExecParseRV ( Line ) ;

      return Result ;
    }


    protected override void ExecPush ( string Line )
    {
      // A reply such as "SK3, 0.5" splits on commas and spaces into ["SK3", "0.5"]. The first word
      // selects the field and the second is its value; any further words are ignored.
      string[] WordArray = Line.Split ( UtilityFunc.SplitterCommaSpace , System.StringSplitOptions.RemoveEmptyEntries ) ;

      // Lines with fewer than two words, and lines with an unknown first word, leave every field
      // unchanged.
      if ( ( WordArray != null ) && ( WordArray.Length > 1 ) )
      {
        if ( WordArray[ 0 ] == "SS" )
        {
          SS = WordArray[ 1 ] ;
          return ;
        }

        if ( WordArray[ 0 ] == "ID" )
        {
          ParsingUtility.IntTryParse ( WordArray[ 1 ] , out ID ) ;
          return ;
        }

        if ( WordArray[ 0 ] == "SK1" )
        {
          ParsingUtility.DoubleTryParse ( WordArray[ 1 ] , out SK1 ) ;
          return ;
        }

        if ( WordArray[ 0 ] == "SK2" )
        {
          ParsingUtility.DoubleTryParse ( WordArray[ 1 ] , out SK2 ) ;
          return ;
        }

        if ( WordArray[ 0 ] == "SK3" )
        {
          ParsingUtility.DoubleTryParse ( WordArray[ 1 ] , out SK3 ) ;
          return ;
        }

        if ( WordArray[ 0 ] == "SK4" )
        {
          ParsingUtility.DoubleTryParse ( WordArray[ 1 ] , out SK4 ) ;
          return ;
        }

        if ( WordArray[ 0 ] == "SK5" )
        {
          ParsingUtility.DoubleTryParse ( WordArray[ 1 ] , out SK5 ) ;
          return ;
        }
      }
    }
    #endregion
  }
}
