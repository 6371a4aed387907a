/*
 * Expense entry dialog: the income form, posted with type 1.
 */
namespace GarraRex.np
{
    //记帐本: 支出一笔(type 1)
    public class NotepadOutActivity : NotepadInActivity
    {
        public NotepadOutActivity(string dt) : base(dt, 1, "支出一笔")
        {
        }
    }
}
