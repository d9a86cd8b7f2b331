namespace FilterFind
{
    /// <summary>
    /// 带查找框的控件; IFilterFindExtend 的扩展方法挂在它上面
    /// </summary>
    public interface IFilterFind
    {
    }
}
