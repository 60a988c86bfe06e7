namespace SartoConnect
{
    /// <summary>
    /// SBI-команды
    /// </summary>

    public class SbiCommand
    {

        /// <summary>
        /// Распечатать результат взвешивания на локальном принтере
        /// </summary>
        public static string Print { get { return ((char) 27 + "P" + "\r\n"); } }
        /// <summary>
        /// Произвести процедуру определения нуля.
        /// Нулевой массой считается масса объекта, находящегося на платформе в момент исполнения команды.
        /// </summary>
        public static string Tara { get { return (((char)27) + "T" + "\r\n"); } }
        /// <summary>
        /// Производит сброс весов в исходное состояние
        /// </summary>
        public static string Reset { get { return (((char)27) + "R" + "\r\n"); } }
        /// <summary>
        /// Первый вызов команды включает режим внутренней калибровки, после чего веса будут ожидать установки 
        /// гирь для переключения в режим калибровки. При повторном вызове команды выход из режима калибровки.
        /// </summary>
        public static string CalInt { get { return (((char)27) + "W" + "\r\n"); } }
        /// <summary>
        /// Первый вызов команды включает режим внешней калибровки, после чего веса будут ожидать установки 
        /// гирь для переключения в режим калибровки. При повторном вызове команды выход из режима калибровки.
        /// </summary>
        public static string CalExt { get { return (((char)27) + "Z" + "\r\n"); } }
        /// <summary>
        /// Запрос серийного номера 
        /// </summary>
        public static string Serial { get { return (((char)27) + "x2_" + "\r\n"); } }
        /// <summary>
        /// Запрос модели весов
        /// </summary>
        public static string Model { get { return (((char)27) + "x1_" + "\r\n"); } }
    }
}
