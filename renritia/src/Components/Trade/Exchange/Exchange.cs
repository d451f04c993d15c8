/*
 * Models an exchange as a weekly schedule of trading days, each with a start and finish time of
 * day. UX is a lazily created shared exchange whose schedule lists Monday to Friday, each from
 * 10:30 to 17:30. getNextWorkDay steps through a schedule's days in list order and wraps from the
 * last day to the first.
 */
using System;
using System.Collections.Generic;

namespace renritia.Components.Trade.Exchange
{
    public class Exchange
    {
        #region Members
        static Exchange _exhange_ux;
        #endregion

        #region Constructor
        public Exchange()
        {
            Schedule = new renritia.Components.Trade.Exchange.ExchangeSchedule();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Built on the first read and reused afterwards. The WorkDays list can be changed, so a
        /// change made through one caller is seen by all. The days are added with Monday first,
        /// which is why getNextWorkDay returns Monday after Friday.
        /// </summary>
        public static Exchange UX
        {
            get
            {
                if (_exhange_ux == null)
                {
                    _exhange_ux = new Exchange();
                    _exhange_ux.Schedule.WorkDays.AddRange(new ExchangeSchedule.WorkDay[] {
                        new ExchangeSchedule.WorkDay(new ExchangeSchedule.TimeDuration(TimeSpan.Parse("10:30:00"), TimeSpan.Parse("17:30:00")), DayOfWeek.Monday),
                        new ExchangeSchedule.WorkDay(new ExchangeSchedule.TimeDuration(TimeSpan.Parse("10:30:00"), TimeSpan.Parse("17:30:00")), DayOfWeek.Tuesday),
                        new ExchangeSchedule.WorkDay(new ExchangeSchedule.TimeDuration(TimeSpan.Parse("10:30:00"), TimeSpan.Parse("17:30:00")), DayOfWeek.Wednesday),
                        new ExchangeSchedule.WorkDay(new ExchangeSchedule.TimeDuration(TimeSpan.Parse("10:30:00"), TimeSpan.Parse("17:30:00")), DayOfWeek.Thursday),
                        new ExchangeSchedule.WorkDay(new ExchangeSchedule.TimeDuration(TimeSpan.Parse("10:30:00"), TimeSpan.Parse("17:30:00")), DayOfWeek.Friday),
                    });
                }
                return _exhange_ux;
            }
        }
        public ExchangeSchedule Schedule { get; private set; }
        #endregion
    }

    public class ExchangeSchedule
    {
        #region Constructor
        public ExchangeSchedule()
        { }
        #endregion

        #region Classes
        public class WorkDay
        {
            public WorkDay(TimeDuration inTimeDuration, DayOfWeek inDayOfWeek) 
            {
                this.TimeDuration = inTimeDuration;
                DayOfWeek = inDayOfWeek;
            }
            public DayOfWeek DayOfWeek { get; set; }
            public TimeDuration TimeDuration { get; set; }
        }
        public class TimeDuration
        {
            public TimeDuration(TimeSpan inStartTime, TimeSpan inFinishTime)
            {
                StartTime = inStartTime;
                FinishTime = inFinishTime;
            }
            public TimeSpan FinishTime { get; set; }
            public TimeSpan StartTime { get; set; }
        }
        #endregion

        #region Properties
        List<WorkDay> _WorkDays { get; set; }
        public List<WorkDay> WorkDays
        {
            get
            {
                if (_WorkDays == null)
                {
                    _WorkDays = new List<WorkDay>();
                }
                return _WorkDays;
            }
        }
        #endregion

        /// <summary>
        /// Finds the given day with IndexOf, which compares WorkDay objects by reference because
        /// WorkDay does not override Equals. Only an instance taken from WorkDays is found; a new
        /// WorkDay with the same DayOfWeek gives null. For UX, Friday is at index 4, the last, so
        /// the next day is index 0, Monday. A schedule with one day returns that same day.
        /// </summary>
        public WorkDay getNextWorkDay(WorkDay workDay)
        {
            int workDayIndex = this.WorkDays.IndexOf(workDay);
            if (workDayIndex == -1)
            {
                return null;
            }
            else
            {
                if (workDayIndex == this.WorkDays.Count-1)
                {
                    return this.WorkDays[0];
                }
                else
                {
                    return this.WorkDays[++workDayIndex];
                }
            }
        }
    }
}
