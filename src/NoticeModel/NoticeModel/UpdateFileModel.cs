namespace NoticeModel.NoticeModel
{
    /// <summary>
    /// 在线更新的文件信息
    /// </summary>
    public class UpdateFileModel
    {
        /// <summary>
        /// 临时文件夹
        /// </summary>
        public string TempPath { get; set; }
        /// <summary>
        /// 需要解压缩文件的目录
        /// </summary>
        public string UnpackPath { get; set; }
        /// <summary>
        /// 更新包文件名
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 服务端下载目录
        /// </summary>
        public string UpdateFileUrl { get; set; }
    }
}
