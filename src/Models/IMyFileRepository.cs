/*
 * Contract for any source that exposes files as a queryable sequence.
 */
using System.Linq;
using System.Web;

namespace TelerikMvcDemo.Models
{
    public interface IMyFileRepository
    {
        IQueryable<MyFile> MyFiles { get; }
    }
}
