namespace GarraRex
{
    //员工类型 (GlobalVar.staff_type)
    public static class StaffMode
    {
        /// <summary>
        /// Values compared with GlobalVar.staff_type.
        /// </summary>
        public const int ShouYin = 1;   //收银员
        public const int FuWuYuan = 2;  //服务员
    }
}
