/*
 * One row of the group master CSV; ToString returns name, so a combo box that lists these shows
 * the name.
 */
namespace facetPlus
{
    /// <summary>
    /// グループマスタの 1 件(番号、名前、住所)。コンボボックスには名前を出す。
    /// </summary>
    public class DEPMasterVo
    {
        public string no;
        public string name;
        public string address;

        public override string ToString()
        {
            return name;
        }
    }
}
