/*
 * Plain data holder describing one pass and its enemy list.
 */
using System.Collections.Generic;
namespace Feel
{
    public class PassType
    {
        public int passNum;
        public string name;
        public int enemyNum;
        public int startKnifeNum;
        public List<string> enemyList;
    }
}
