/*
 * Stores up to five temperature and time pairs as strings in fixed arrays, filled in order by
 * AddNextTemperature and joined by ToString. Reset only zeroes the count, so old entries stay in
 * the arrays until they are overwritten.
 */
using System;
using System.Text;

namespace WeltaTra
{
    class TemperatureProfile
    {
        private Int16 _Count = 0;
        private string[] _Temperatures = new string[5];
        private string[] _Times = new string[5];

        public TemperatureProfile()
        {


        }

        public void Reset()
        {
            _Count = 0;
        }

        public string BaseTemperature
        {
            get
            {
                // Reads slot 0 whatever the count, so after Reset it still returns the old first
                // temperature.
                return _Temperatures[0];
            }

        }


        public void AddNextTemperature(string Temperature, string Time)
        {
            // A sixth pair throws instead of growing the arrays.
            if (_Count < 5)
            {
                _Temperatures[_Count] = Temperature;
                _Times[_Count] = Time;
                _Count += 1;
            }
            else
                throw new System.Exception("Too many temperatures");
        }

        public override string ToString()
        {

            StringBuilder builder = new StringBuilder();

            for (Int16 i = 0; i < _Count; i++)
            {
                // Pairs ("5","10") and ("8","20") give "5[10]:8[20]".
                if (i > 0)
                    builder.Append(":");
                builder.Append(_Temperatures[i] + "[" + _Times[i] + "]");
            }
            return builder.ToString();
        }

        public Int16 Count
        {
            get
            {
                return _Count;
            }

        }

    }

}
