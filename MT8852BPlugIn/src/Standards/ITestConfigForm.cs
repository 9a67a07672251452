/*
 * Modal dialog that is given its test through SetTest before ShowDialog displays it.
 */
namespace MT8852BPlugIn.Standards
{
    using System.Windows.Forms;

    public interface ITestConfigForm<T>
    {
        DialogResult ShowDialog();

        void SetTest(T testType);
    }
}
