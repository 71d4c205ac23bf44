namespace MinoNor
{
    /// <summary>
    /// 事件処理
    /// </summary>
    public delegate void UIEventHandler(object sender);

    /// <summary>
    /// 事件処理2
    /// </summary>
    public delegate void UIEventHandler2(object sender,string id);
}
