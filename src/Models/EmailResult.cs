/*
 * Holds a message number together with the order positions that belong to it; the constructor sets
 * both once and the setters are private, so callers can only read them.
 */
using HauRueck.Data;

namespace HauRueck.Models
{
    #region class EmailResult

    internal sealed class EmailResult
    {
        #region public

        #region properties

        public int MessageNumber { get; private set; }

        public WoodLoggerOrderPosition[] OrderPositions { get; private set; }

        #endregion

        #region methods

        public EmailResult(int messageNumber, WoodLoggerOrderPosition[] orderPositions)
        {
            this.MessageNumber = messageNumber;
            this.OrderPositions = orderPositions;
        }

        #endregion

        #endregion
    }

    #endregion
}
