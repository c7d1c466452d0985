/*
 * Splits an integer into decimal digits and sends each digit to the NumberChangeronGUI on a child
 * transform named number_100000, number_10000, number_1000, number_100, number_10 or number_1. The
 * places are handled from highest to lowest, and each place subtracts the value it displayed
 * before the next place looks at what remains. A child that is absent is skipped, so a display can
 * have fewer than six digits. Places below their threshold, including every place for zero or
 * negative input, are set to 0 rather than hidden, so leading zeros appear.
 */
using UnityEngine;

[System.Serializable]
public class NumbersCTRLonGUI : MonoBehaviour
{
    /// <summary>
    /// Cached in Awake; updatePoints dereferences it, so it must not be called before Awake.
    /// </summary>
    private Transform myTransform;
    public NumbersCTRLonGUI() {}
    
    public virtual void  Awake ()
    {
        myTransform = transform;        
    }
    
    /// <summary>
    /// Worked trace for 4072: the 100000 and 10000 places are below their thresholds and show 0;
    /// the 1000 place has 4.072 &gt;= 4, shows 4 and leaves 72; the 100 place shows 0; the 10 place
    /// has 7.2 &gt;= 7, shows 7 and leaves 2; the 1 place shows 2. The display reads 004072.
    /// </summary>
    public virtual void  updatePoints ( int number  )
    {
        // The subtraction only happens when the child exists. If number_100000 is absent and the
        // input is 250000, nothing is subtracted here, and the 10000 place then sees 25 >= 9,
        // shows 9 and subtracts only 90000.
        if (number >= 100000 && myTransform.FindChild("number_100000") != null)
        { 
            // GetComponent gives null here when the child has no NumberChangeronGUI, and the
            // NumberValue call that follows then throws.
            var num100000 = myTransform.FindChild("number_100000").GetComponent(typeof(NumberChangeronGUI)) as NumberChangeronGUI;
            
            // The chain runs from 9 down to 1 and takes the first match, which is the largest
            // digit d with number >= d * 100000. Because this block is entered only when number >=
            // 100000, the last branch always matches if none before it does. The division is in
            // float so that, for example, 150000 gives 1.5 and is not cut down to an integer
            // first.
            if (number / 100000f >= 9)
            {
                num100000.NumberValue(9);
                // Removing the displayed value makes the lower places see only the remainder, e.g.
                // 934000 leaves 34000.
                number -= 900000;
            }
            else if (number / 100000f >= 8)
            {
                num100000.NumberValue(8);
                number -= 800000;
            }
            else if (number / 100000f >= 7)
            {
                num100000.NumberValue(7);
                number -= 700000;
            }
            else if (number / 100000f >= 6)
            {
                num100000.NumberValue(6);
                number -= 600000;
            }
            else if (number / 100000f >= 5)
            {
                num100000.NumberValue(5);
                number -= 500000;
            }
            else if (number / 100000f >= 4)
            {
                num100000.NumberValue(4);
                number -= 400000;
            }
            else if (number / 100000f >= 3)
            {
                num100000.NumberValue(3);
                number -= 300000;
            }
            else if (number / 100000f >= 2)
            {
                num100000.NumberValue(2);
                number -= 200000;
            }
            else if (number / 100000f >= 1)
            {
                num100000.NumberValue(1);
                number -= 100000;
            }
        }
        else if (myTransform.FindChild("number_100000") != null)
        {
            (myTransform.FindChild("number_100000").GetComponent(typeof(NumberChangeronGUI)) as NumberChangeronGUI).NumberValue(0);
        }
        
        // Inputs over 999999 saturate when all six children exist: 1234567 shows 9 at the 100000
        // place and leaves 334567; that remainder is still at least 9 * 10000, so this place and
        // each lower place also show 9, and the display reads 999999.
        if (number >= 10000 && myTransform.FindChild("number_10000") != null)
        { 
            // Same per-place pattern as the 100000 block, scaled down by ten; the blocks for lower
            // places repeat it.
            var num10000 = myTransform.FindChild("number_10000").GetComponent(typeof(NumberChangeronGUI)) as NumberChangeronGUI;
            
            if (number / 10000f >= 9)
            {
                num10000.NumberValue(9);
                number -= 90000;
            }
            else if (number / 10000f >= 8)
            {
                num10000.NumberValue(8);
                number -= 80000;
            }
            else if (number / 10000f >= 7)
            {
                num10000.NumberValue(7);
                number -= 70000;
            }
            else if (number / 10000f >= 6)
            {
                num10000.NumberValue(6);
                number -= 60000;
            }
            else if (number / 10000f >= 5)
            {
                num10000.NumberValue(5);
                number -= 50000;
            }
            else if (number / 10000f >= 4)
            {
                num10000.NumberValue(4);
                number -= 40000;
            }
            else if (number / 10000f >= 3)
            {
                num10000.NumberValue(3);
                number -= 30000;
            }
            else if (number / 10000f >= 2)
            {
                num10000.NumberValue(2);
                number -= 20000;
            }
            else if (number / 10000f >= 1)
            {
                num10000.NumberValue(1);
                number -= 10000;
            }
        }
        else if (myTransform.FindChild("number_10000") != null)
        {
            (myTransform.FindChild("number_10000").GetComponent(typeof(NumberChangeronGUI)) as NumberChangeronGUI).NumberValue(0);
        }
        
        // With the 100000 and 10000 children present and input no larger than 999999, the
        // remainder here is below 10000, so the digit chosen is exact.
        if (number >= 1000 && myTransform.FindChild("number_1000") != null)
        { 
            var num1000 = myTransform.FindChild("number_1000").GetComponent(typeof(NumberChangeronGUI)) as NumberChangeronGUI;
            
            if (number / 1000f >= 9)
            {
                num1000.NumberValue(9);
                number -= 9000;
            }
            else if (number / 1000f >= 8)
            {
                num1000.NumberValue(8);
                number -= 8000;
            }
            else if (number / 1000f >= 7)
            {
                num1000.NumberValue(7);
                number -= 7000;
            }
            else if (number / 1000f >= 6)
            {
                num1000.NumberValue(6);
                number -= 6000;
            }
            else if (number / 1000f >= 5)
            {
                num1000.NumberValue(5);
                number -= 5000;
            }
            else if (number / 1000f >= 4)
            {
                num1000.NumberValue(4);
                number -= 4000;
            }
            else if (number / 1000f >= 3)
            {
                num1000.NumberValue(3);
                number -= 3000;
            }
            else if (number / 1000f >= 2)
            {
                num1000.NumberValue(2);
                number -= 2000;
            }
            else if (number / 1000f >= 1)
            {
                num1000.NumberValue(1);
                number -= 1000;
            }
        }
        else if (myTransform.FindChild("number_1000") != null)
        {
            (myTransform.FindChild("number_1000").GetComponent(typeof(NumberChangeronGUI)) as NumberChangeronGUI).NumberValue(0);
        }
        
        // Hundreds place; the remainder arriving here is below 1000 as long as the higher children
        // exist.
        if (number >= 100 && myTransform.FindChild("number_100") != null)
        { 
            var num100 = myTransform.FindChild("number_100").GetComponent(typeof(NumberChangeronGUI)) as NumberChangeronGUI;
            
            if (number / 100f >= 9)
            {
                num100.NumberValue(9);
                number -= 900;
            }
            else if (number / 100f >= 8)
            {
                num100.NumberValue(8);
                number -= 800;
            }
            else if (number / 100f >= 7)
            {
                num100.NumberValue(7);
                number -= 700;
            }
            else if (number / 100f >= 6)
            {
                num100.NumberValue(6);
                number -= 600;
            }
            else if (number / 100f >= 5)
            {
                num100.NumberValue(5);
                number -= 500;
            }
            else if (number / 100f >= 4)
            {
                num100.NumberValue(4);
                number -= 400;
            }
            else if (number / 100f >= 3)
            {
                num100.NumberValue(3);
                number -= 300;
            }
            else if (number / 100f >= 2)
            {
                num100.NumberValue(2);
                number -= 200;
            }
            else if (number / 100f >= 1)
            {
                num100.NumberValue(1);
                number -= 100;
            }
        }
        else if (myTransform.FindChild("number_100") != null)
        {
            (myTransform.FindChild("number_100").GetComponent(typeof(NumberChangeronGUI)) as NumberChangeronGUI).NumberValue(0);
        }
        
        // Tens place; for example a remainder of 72 gives 7.2 >= 7, shows 7 and leaves 2.
        if (number >= 10 && myTransform.FindChild("number_10") != null)
        { 
            var num10 = myTransform.FindChild("number_10").GetComponent(typeof(NumberChangeronGUI)) as NumberChangeronGUI;
            
            if (number / 10f >= 9)
            {
                num10.NumberValue(9);
                number -= 90;
            }
            else if (number / 10f >= 8)
            {
                num10.NumberValue(8);
                number -= 80;
            }
            else if (number / 10f >= 7)
            {
                num10.NumberValue(7);
                number -= 70;
            }
            else if (number / 10f >= 6)
            {
                num10.NumberValue(6);
                number -= 60;
            }
            else if (number / 10f >= 5)
            {
                num10.NumberValue(5);
                number -= 50;
            }
            else if (number / 10f >= 4)
            {
                num10.NumberValue(4);
                number -= 40;
            }
            else if (number / 10f >= 3)
            {
                num10.NumberValue(3);
                number -= 30;
            }
            else if (number / 10f >= 2)
            {
                num10.NumberValue(2);
                number -= 20;
            }
            else if (number / 10f >= 1)
            {
                num10.NumberValue(1);
                number -= 10;
            }
        }
        else if (myTransform.FindChild("number_10") != null)
        {
            (myTransform.FindChild("number_10").GetComponent(typeof(NumberChangeronGUI)) as NumberChangeronGUI).NumberValue(0);
        }
        
        // Ones place; for input that is zero or negative, none of the thresholds is reached and
        // every present child receives 0.
        if (number >= 1 && myTransform.FindChild("number_1") != null)
        { 
            var num1 = myTransform.FindChild("number_1").GetComponent(typeof(NumberChangeronGUI)) as NumberChangeronGUI;
            
            // Dividing by 1f leaves the value unchanged, so each test here is number >= d.
            if (number / 1f >= 9)
            {
                num1.NumberValue(9);
                number -= 9;
            }
            else if (number / 1f >= 8)
            {
                num1.NumberValue(8);
                number -= 8;
            }
            else if (number / 1f >= 7)
            {
                num1.NumberValue(7);
                number -= 7;
            }
            else if (number / 1f >= 6)
            {
                num1.NumberValue(6);
                number -= 6;
            }
            else if (number / 1f >= 5)
            {
                num1.NumberValue(5);
                number -= 5;
            }
            else if (number / 1f >= 4)
            {
                num1.NumberValue(4);
                number -= 4;
            }
            else if (number / 1f >= 3)
            {
                num1.NumberValue(3);
                number -= 3;
            }
            else if (number / 1f >= 2)
            {
                num1.NumberValue(2);
                number -= 2;
            }
            else if (number / 1f >= 1)
            {
                num1.NumberValue(1);
                // After this place the remainder is 0 for inputs between 0 and 999999 when all six
                // children exist; the value is not used after this point.
                number -= 1;
            }
        }
        else if (myTransform.FindChild("number_1") != null)
        {
            (myTransform.FindChild("number_1").GetComponent(typeof(NumberChangeronGUI)) as NumberChangeronGUI).NumberValue(0);
        }
    }
    
    public virtual void  Main () {}
}
