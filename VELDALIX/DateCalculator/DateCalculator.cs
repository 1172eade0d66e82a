using System;

namespace DateCalculator
{
    /// <summary>The difference between two dates in whole months (a director's age check).</summary>
    public class DateCalculator
    {
        private DateTime dFrom;
        private DateTime dTo;

        public int TotalMonths { get; private set; }

        public DateCalculator(DateTime dFrom, DateTime dTo)
        {
            this.dFrom = dFrom;
            this.dTo = dTo;
        }

        /// <summary>Full months from the first date to the second; a month not yet complete is not counted.</summary>
        public void CalculateDateDifference()
        {
            int nMonths = (dTo.Year - dFrom.Year) * 12 + dTo.Month - dFrom.Month;
            if (dTo.Day < dFrom.Day)
            {
                nMonths--;
            }
            TotalMonths = nMonths;
        }
    }
}
