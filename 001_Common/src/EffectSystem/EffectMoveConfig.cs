/*
 * Unit constants of 100 centimetres per metre and 1000 milliseconds per second, with their
 * reciprocals, e.g. 250 × CMETER_TO_METER = 2.5.
 */
namespace EffectSystem
{    
    public static class EffectMoveConfig
    {
        public const float METER_TO_CMETER = 100f;
        public const float CMETER_TO_METER = 1/METER_TO_CMETER;
        public const float SEC_TO_MSEC = 1000;
        public const float MSEC_TO_SEC = 1/SEC_TO_MSEC;
        public const float DEFAULT_RANGE = 1;
    }
}
