/*
 * Declares a workflow activity with only an empty constructor.
 */
using System.Activities;


namespace Piskvorky
{
    public partial class ModelPrubehu : Activity
    {
        public ModelPrubehu()
        {
        }

    }
}
