/*
 * Lists gauge kinds and value-combining operators, each with Description display text; integer
 * values follow declaration order from zero, so reordering members changes them.
 */
using System.ComponentModel;

namespace Gauges
{
    public enum GaugeTypeEnum
    {
        [Description ("Analog")] ANALOG,
        [Description ("Digital")] DIGITAL,
        [Description ("Scale")] SCALE,
        [Description ("Graph")] GRAPH
    }

    public enum FunctionEnum
    {
        [Description ("Add")] ADD,
        [Description ("Subtract")] SUBTRACT,
        [Description ("Multiply")] MULTIPLY,
        [Description ("Divide")] DIVIDE
    }
}
