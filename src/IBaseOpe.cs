namespace GridCtrlDev
{
    /// <summary>
    /// 基操控件; IBaseOpeExtend 的扩展方法挂在它上面
    /// </summary>
    public interface IBaseOpe
    {
    }
}
