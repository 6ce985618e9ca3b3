namespace TurbineMeterConfiguration
{
    /// <summary>
    /// The steps of the boot-load sequence, in the order TurbineMeterProtocol walks them. The
    /// name of the current step is shown as the boot-load state.
    /// </summary>
    enum BootLoadState_t
    {
        IDLE,
        UNLOCK,
        FLASH_ERASE,
        APPLICATION_DOWNLOAD_START,
        APPLICATION_DOWNLOAD_PACKET_SEND,
        APPLICATION_DOWNLOAD_END,
        LOCK,
        START_APPLICATION
    }
}
