// Stand-in for the maker's base interfaces, whose libraries are not on these machines; none of their
// members is called.
namespace Sellerix.Types.Interfaces
{
    public interface IBaseDTO
    {
    }
}

namespace Sellerix.Storage.Interfaces.Items
{
    public interface IBaseStorageItem
    {
    }
}
