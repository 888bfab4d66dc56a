/*
 * Contract with a single Run method for work item controllers.
 */
namespace SolneVik.Infrastructure.Interface
{
    public interface IWorkItemController
    {
        void Run();
    }
}
