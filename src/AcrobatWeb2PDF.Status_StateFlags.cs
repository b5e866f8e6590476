namespace AcrobatWeb2PDF
{
    /// <summary>
    /// Values are powers of two from 1 to 0x200, so one value can be tested with a bitmask; Idle is
    /// 0 and matches no mask.
    /// </summary>
    public enum Status_StateFlags
    {
        Status_State_Appending = 8,
        Status_State_BeginAppend = 0x10,
        Status_State_BeginSave = 0x40,
        Status_State_CompleteAppend = 0x20,
        Status_State_CompleteSave = 0x80,
        Status_State_Finished = 0x100,
        Status_State_Idle = 0,
        Status_State_Prepared = 2,
        Status_State_Preparing = 1,
        Status_State_Saving = 0x200,
        Status_State_Starting = 4
    }
}
