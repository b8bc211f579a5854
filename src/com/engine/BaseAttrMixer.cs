/*
 * Stores integers with two encoded check values, so a read can tell whether the stored value was
 * changed without going through Value. Setting Value derives both checks from the shared
 * RandomNumber1 and RandomNumber2. Reading derives them again and returns the value only when both
 * match; otherwise it calls HandleCheat, which does nothing here, and returns 0. A stored 0 always
 * passes the check.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;

namespace com.engine
{
    public class BaseAttrMixer
    {
        public BaseAttrMixer()
        {
		
		}
		
		
		/// <summary>
		/// Drawn once per process and shared by every instance; integer Random.Range excludes its
		/// maximum, giving 1..99999 and 101..998.
		/// </summary>
		public static uint RandomNumber1 = (uint)Random.Range(1, 100000);
		public static uint RandomNumber2 = (uint)Random.Range(101, 999);
		
		protected bool CheckValue()
		{  
			bool decode = DecodeValue();
			
			if ( !decode )
			{
				HandleCheat();
			}
			
			return decode;
		} 

        protected virtual bool DecodeValue()
        {
            return false;
        }

        protected virtual void EncodeValue()
        {

        }
		
		private void HandleCheat ()
		{
		}
    }

    public class IntMixer : BaseAttrMixer
    {
        public IntMixer()
        {
            // These random starting checks need not match, but _value starts at 0, which always
            // passes.
            encodeValue1 = Random.Range(1, 10000);
            encodeValue2 = Random.Range(101, 999);
        }

        protected override bool DecodeValue()
        {
            // For example, with RandomNumber1 10, RandomNumber2 200 and value 5, the checks are
            // (205<<4)+10 = 3290 and (15<<2)+200 = 260.
            return (encodeValue1 == ((_value + (int)RandomNumber2) << 4) + (int)RandomNumber1 && encodeValue2 == ((_value + (int)RandomNumber1) << 2) + (int)RandomNumber2) || _value == 0;

        }

        protected override void EncodeValue()
        {
            encodeValue1 = ((_value + (int)RandomNumber2) << 4) + (int)RandomNumber1;
            encodeValue2 = ((_value + (int)RandomNumber1) << 2) + (int)RandomNumber2;
        }

        protected int encodeValue1;
        protected int encodeValue2;

        private int _value;
        public int Value
        {
            get
            {
                if (CheckValue())
                {
                    return _value;
                }
                else
                {
                    // On a mismatch, 0 is returned instead of the stored value.
                    return 0;
                }
            }

            set
            {
                _value = value;
                EncodeValue();
            }
        }
    }

    public class UintMixer : BaseAttrMixer
    {
        public UintMixer(uint val = 0)
        {
            encodeValue1 = (uint)Random.Range(1, 10000);
            encodeValue2 = (uint)Random.Range(101, 999);

            // Setting through Value encodes the starting value, so the checks match from
            // construction.
            Value = val;
        }

        protected override bool DecodeValue()
        {
            return ((encodeValue1 == ((_value + RandomNumber2) << 4) + RandomNumber1) && (encodeValue2 == ((_value + RandomNumber1) << 2) + RandomNumber2)) || _value == 0;
        }

        protected override void EncodeValue()
        {
            encodeValue1 = ((_value + RandomNumber2) << 4) + RandomNumber1;
            encodeValue2 = ((_value + RandomNumber1) << 2) + RandomNumber2;
        }

        protected uint encodeValue1;
        protected uint encodeValue2;

        private uint _value;

        public uint Value
        {
            get
            {
                if (CheckValue())
                {
                    return _value;
                }
                else
                {
                    return 0;
                }
            }

            set
            {
                _value = value;
                EncodeValue();
            }
        }
    }
}
