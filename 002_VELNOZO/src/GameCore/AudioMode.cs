namespace GameCore

{
    public enum AudioMode
    {
        /// <summary>
        /// No explicit values: eAttr is 0 and order sets each number.
        /// </summary>
        eAttr,                      //使用Image 类型 为attr
        eInstance,                  //使用Image 类型 为instance
        eClone,                     //使用Image 类型 为clone
    }

}
