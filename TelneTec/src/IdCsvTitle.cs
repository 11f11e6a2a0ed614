namespace TelneTec
{
    /// <summary>
    /// Words that mark a date/time column in a CSV header: Time, Start and Begin open a record,
    /// Time, Stop and End close it. A header line holding Time starts the CSV part of a reply.
    /// </summary>
    public enum IdCsvTitle
    {
        Time,
        Start,
        Begin,
        Stop,
        End
    }
}
