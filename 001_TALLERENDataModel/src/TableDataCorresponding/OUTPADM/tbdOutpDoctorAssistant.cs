/*
 * Declares an empty internal class, visible only inside this assembly.
 */
namespace TALLEREN.DataModel.TableDataCorresponding.OUTPADM
{
    class tbdOutpDoctorAssistant
    {
    }
}
