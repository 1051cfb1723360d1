/*
 * Data classes filled from JSON config: a rule that tests a number against a stored operand, plus
 * gap and offset settings for chat and dialogue backgrounds. Eval picks an operation from opCode
 * and compares the input with intVal or uintVal. intRet, strRet and evalNext are only carried here
 * for the caller.
 */
using ConfigData;

namespace MonoJsonData
{
    public class NumberOperation
    {
        public int?         intVal;
        public uint?        uintVal;
        public int          opCode;
        public int          opValue;
        public int          intRet;
        public bool         evalNext;

        /// <summary>
        /// Reads as "stored value op input", so gt is true when intVal is greater than input, and
        /// shifts apply to the input. Example: lshift with opValue 2 and intVal 12 matches input 3,
        /// since 3 &lt;&lt; 2 = 12. If intVal is null, lifted-operator rules make band, neq and any
        /// true and the rest false. An unknown opCode returns false.
        /// </summary>
        public bool Eval(int input)
        {
            var opc = (OpCode)opCode;

            switch (opc)
            {
                case OpCode.band:
                    return ((intVal & input) != 0);
                case OpCode.nband:
                    return ((intVal & input) == 0);
                case OpCode.eq:
                    return intVal == input;
                case OpCode.neq:
                    return intVal != input;
                case OpCode.gt:
                    return intVal > input;
                case OpCode.ls:
                    return intVal < input;
                case OpCode.lshift:
                    return (input << opValue) == intVal;
                case OpCode.rshift:
                    return (input >> opValue) == intVal;
                case OpCode.any:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same rules against uintVal. Here rshift is a logical shift, while the int overload
        /// shifts negative inputs arithmetically.
        /// </summary>
        public bool Eval(uint input)
        {
            var opc = (OpCode)opCode;
            switch (opc)
            {
                case OpCode.band:
                    return ((uintVal & input) != 0);
                case OpCode.nband:
                    return ((uintVal & input) == 0);
                case OpCode.eq:
                    return uintVal == input;
                case OpCode.neq:
                    return uintVal != input;
                case OpCode.gt:
                    return uintVal > input;
                case OpCode.ls:
                    return uintVal < input;
                case OpCode.lshift:
                    return (input << opValue) == uintVal;
                case OpCode.rshift:
                    return (input >> opValue) == uintVal;
                case OpCode.any:
                    return true;
            }
            return false;
        }
    }

    public class NumberStringOperation : NumberOperation
    {
        public string strRet;
    }

    public class ChatBGConfig
    {
        public float gapLeft;
        public float gapRight;
        public float gapTop;
        public float gapBottom;
    }

    public class DialogueBGConfig
    {
        public float gapX;
        public float gapY;
        public float offsetX;

    }
}
