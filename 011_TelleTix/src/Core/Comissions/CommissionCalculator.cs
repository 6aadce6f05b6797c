/*
 * Stores commission rows keyed by payment system and upper-cased type. It computes a commission as
 * a factor of the amount, clamped to an optional minimum and maximum and rounded up to a
 * granularity. Available works backwards from a balance: it repeatedly re-applies the commission
 * to find the largest amount that, together with its fee, fits into that balance. Rows are
 * registered through Add before any lookup. A CommissionRow is its own dictionary key.
 */
using System;
using System.Collections.Generic;
using TelleTix.Core.BusinessLogic;

namespace TelleTix.Core.Comissions
{
    public class CommissionCalculator : ICommissionCalculator
    {
        /// <summary>
        /// CommissionKey.GetHashCode returns 0 for every key, so all entries share one bucket and
        /// lookups rely entirely on Equals.
        /// </summary>
        private readonly IDictionary<ICommissionKey, ICommissionRow> _data = new Dictionary<ICommissionKey, ICommissionRow>();

        private Func<decimal, decimal> Calculator(int system, string type, double? granularity = 0.01)
        {
            var key = new CommissionKey(system, type); ICommissionRow row;
            if (!_data.TryGetValue(key, out row))
                return a => 0.00m;
            return amount => Calculate(amount, row.Factor, row.Min, row.Max, granularity);
        }

        public decimal Available(int system, string type, decimal balance, double? granularity)
        {
            // The commission rounds to the requested granularity (0.01 when none is given); it
            // also sets the stopping tolerance.
            var calc = Calculator(system, type, granularity ?? 0.01);
            var avail = calc(balance);
            var res = avail;
            var iterations = 4;
            // With a null granularity, accuracy is 0. The loop then stops early only on an exact
            // match, and otherwise runs its 4 iterations.
            var accuracy = (decimal)granularity.GetValueOrDefault();
            while (iterations-- > 0)
            {
                res = calc(balance - avail);
                var diff = Math.Abs(avail - res);
                if (diff == 0m)
                    break;
                if (diff < accuracy)
                    break;

                avail = res;
            }
            // Returns the balance minus the last fee computed, not the value that fed it. After 4
            // iterations without converging, the last estimate is used.
            return balance - res;
        }

        public void Add(int system, string type, double factor, double? min, double? max)
        {
            var cr = new CommissionRow(system, type, factor, min, max);
            // Dictionary.Add throws ArgumentException when the same system and case-insensitive
            // type is added twice.
            _data.Add(cr, cr);
        }

        private class CommissionKey : ICommissionKey
        {
            public bool Equals(ICommissionKey other)
            {
                if (ReferenceEquals(null, other)) return false;
                if (ReferenceEquals(this, other)) return true;
                // System is compared through object.Equals on boxed ints. Prefix uses ordinal
                // string equality, which is effectively case-insensitive because the constructor
                // upper-cases it.
                return Equals(other.System, System) && string.Equals(other.Prefix, Prefix);
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as ICommissionKey);
            }

            public override int GetHashCode()
            {
                return 0;
            }

            /// <summary>
            /// These mixed-type overloads route == and != through static object.Equals, which calls
            /// the virtual Equals above.
            /// </summary>
            public static bool operator ==(ICommissionKey left, CommissionKey right)
            {
                return Equals(left, right);
            }

            public static bool operator !=(ICommissionKey left, CommissionKey right)
            {
                return !Equals(left, right);
            }

            public static bool operator ==(CommissionKey left, ICommissionKey right)
            {
                return Equals(left, right);
            }

            public static bool operator !=(CommissionKey left, ICommissionKey right)
            {
                return !Equals(left, right);
            }

            public override string ToString()
            {
                return $"System: {System}, Prefix: {Prefix}";
            }

            public CommissionKey(int system, string prefix)
            {
                System = system;
                // A null prefix stays null, so a row with a null type matches only lookups with a
                // null type. ToUpper follows the current culture.
                Prefix = prefix == null ? prefix : string.Intern(prefix.ToUpper());
            }

            public int System { get; }
            public string Prefix { get; }
        }

        private class CommissionRow : CommissionKey, ICommissionRow
        {
            public override string ToString()
            {
                return $"Factor: {Factor}, Min: {Min}, Max: {Max}";
            }

            public CommissionRow(int system, string type, double factor, double? min, double? max) : base(system, type)
            {
                Factor = factor;
                Min = min;
                Max = max;
                // A reversed range is swapped: min 5 with max 1 becomes min 1 and max 5. The
                // clamps in CalculateCommission then never conflict.
                if (Min != null && Max != null && Min > Max)
                {
                    var tmp = Min;
                    Min = Max;
                    Max = tmp;
                }
            }

            public double Factor { get; }
            public double? Min { get; }
            public double? Max { get; }
        }

        public decimal Calculate(decimal amount, double factor, double? min, double? max, double? granularity = 0.01)
        {
            return CommissionCalculator.CalculateCommission(amount, factor, min, max, granularity);
        }

        public static decimal CalculateCommission(decimal amount, double factor, double? min, double? max, double? granularity = 0.01)
        {
            // Negative amounts are processed as positive and negated at the end, so min, max and
            // rounding apply to the magnitude.
            var negateResult = false;
            if (amount < 0m)
            {
                negateResult = true;
                amount = -amount;
            }
            var calc = (double) (amount)*factor;
            if (min != null && calc < min)
                calc = min.Value;
            if (max != null && calc > max)
                calc = max.Value;
            if (granularity != null && granularity > 0)
            {
                // This reproduces the granularity itself, up to floating-point error. Math.Ceiling
                // then rounds away from zero to a multiple of it; for example, 9.87648 at 0.01
                // gives 9.88.
                var g = Math.Pow(10, Math.Log10(granularity.Value));
                calc = Math.Ceiling(calc/g)*g;
            }
            if (negateResult)
                calc = -calc;
            return (decimal) calc;
        }
    }
}
