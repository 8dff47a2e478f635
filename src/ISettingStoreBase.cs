/*
 * Save, reload and unsaved-changes contract; Reload hands back the store as T.
 */
namespace Expand.Core.Setting
{
    public interface ISettingStoreBase<T>
    {
        void Save();

        bool HasUnsavedChanges { get; }

        T Reload();
        
    }
}
