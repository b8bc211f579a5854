/*
 * One grid cell: integer x and z coordinates, a value made of bit flags describing the cell, and
 * an optional CameraSetting.
 */
namespace com.game.scene
{
    public class GridNodeVo
    {
        //可行走
        public const int Ground = 0x0001;
        //不可行走
        public const int Water = 0x0002;

        public const int JumpTop = 0x0004;
        public const int JumpBottom = 0x0008;
        public const int JumpLeft = 0x0010;
        public const int JumpRight = 0x0020;
        public const int BOX = 0x0040;

        //怪区域
        public const int MA_CAO_DI = 0x0800;
        public const int MA_SHUI_YU = 0x1000;
        public const int MonsterArea3 = 0x2000;
        public const int MonsterArea4 = 0x4000;
        public const int MonsterArea5 = 0x8000;


        //鱼区域
        public const int FishAreaTop = 0x00010000;
        public const int FishAreaBottom = 0x00020000;
        public const int FishAreaLeft = 0x00040000;
        public const int FishAreaRight = 0x00080000;
        public const int FishAreaCenter = 0x00100000;

        //各个方向的瀑布水流
        public const int WaterfullTop = 0x00200000;
        public const int WaterfullBottom = 0x00400000;
        public const int WaterfullLeft = 0x00800000;
        public const int WaterfullRight = 0x01000000;

        //摄像机自己的区域
        public const int CameraSetting = 0x02000000;

        /// <summary>
        /// The highest flag here is bit 27, so every combined value fits in a positive int.
        /// </summary>
        public const int Puddles = 0X04000000;//小水坑
        public const int Muddy = 0X08000000;//泥地

        /// <summary>
        /// cameraSetting stays null with this constructor.
        /// </summary>
        public GridNodeVo(int x, int z, int value)
        {
            this.x = x;
            this.z = z;
            this.value = value;
        }

        public GridNodeVo(int x, int z, int value, CameraSetting cameraSetting)
        {
            this.x = x;
            this.z = z;
            this.value = value;
            this.cameraSetting = cameraSetting;
        }

        public int x;

        public int z;

        public int value;

        /// <summary>
        /// The caller's object is held by reference; CameraSetting.Clone gives an independent copy.
        /// </summary>
        public CameraSetting cameraSetting;
    }
}
