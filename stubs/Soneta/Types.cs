// Stand-in for enova365 (Soneta.Types, Soneta.Langs): written from the calls of dorbenor.kalendext,
// not from enova's code, which cannot be had here.
using System;

namespace Soneta.Types
{
    // Dzień kalendarzowy bez godziny.
    public readonly struct Date : IEquatable<Date>
    {
        private readonly DateTime value;

        public Date(int year, int month, int day) { value = new DateTime(year, month, day); }

        public static readonly Date MinValue = new Date(1, 1, 1);

        public bool Equals(Date other) => value == other.value;
        public override bool Equals(object obj) => obj is Date d && Equals(d);
        public override int GetHashCode() => value.GetHashCode();
        public static bool operator ==(Date a, Date b) => a.Equals(b);
        public static bool operator !=(Date a, Date b) => !a.Equals(b);
        public override string ToString() => value.ToString("yyyy-MM-dd");
    }

    // Czas w godzinach i minutach; może być ujemny i przekraczać 24:00.
    public readonly struct Time : IEquatable<Time>
    {
        private readonly int minutes;

        public Time(int hours, int minutes) { this.minutes = hours * 60 + minutes; }

        public static readonly Time Zero = new Time(0, 0);
        public static readonly Time Midnight = new Time(24, 0);

        public bool Equals(Time other) => minutes == other.minutes;
        public override bool Equals(object obj) => obj is Time t && Equals(t);
        public override int GetHashCode() => minutes;
        public static Time operator +(Time a, Time b) => new Time(0, a.minutes + b.minutes);
        public static Time operator -(Time a, Time b) => new Time(0, a.minutes - b.minutes);
        public static bool operator ==(Time a, Time b) => a.minutes == b.minutes;
        public static bool operator !=(Time a, Time b) => a.minutes != b.minutes;
        public static bool operator <(Time a, Time b) => a.minutes < b.minutes;
        public static bool operator >(Time a, Time b) => a.minutes > b.minutes;
        public static bool operator <=(Time a, Time b) => a.minutes <= b.minutes;
        public static bool operator >=(Time a, Time b) => a.minutes >= b.minutes;
        public static Time Max(Time a, Time b) => a > b ? a : b;
        public static Time Min(Time a, Time b) => a < b ? a : b;
        public override string ToString() => (minutes < 0 ? "-" : "") + $"{Math.Abs(minutes) / 60}:{Math.Abs(minutes) % 60:00}";
    }

    // Okres od godziny From o długości Time.
    public readonly struct FromTime
    {
        public FromTime(Time from, Time time) { From = from; Time = time; }

        public Time From { get; }
        public Time Time { get; }
        public Time To => From + Time;

        public bool Contain(Time time) => From <= time && time < To;

        public bool IsIntersection(FromTime other) => Time.Max(From, other.From) < Time.Min(To, other.To);

        public FromTime Intersection(FromTime other)
        {
            var from = Time.Max(From, other.From);
            var to = Time.Min(To, other.To);
            return new FromTime(from, to > from ? to - from : Time.Zero);
        }

        public override string ToString() => $"{From}-{To}";
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class CaptionAttribute : Attribute
    {
        public CaptionAttribute(string caption) { Caption = caption; }
        public string Caption { get; }
    }
}

namespace Soneta.Langs
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class TranslateIgnoreAttribute : Attribute
    {
    }
}
