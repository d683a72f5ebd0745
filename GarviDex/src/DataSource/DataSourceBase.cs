using GarviDex.Objects;
using ElleLia.Common;

namespace GarviDex.DataSource
{
    /// <summary>
    /// Базовый класс для "сохраняемого" объекта.
    /// </summary>
    public abstract class DataSourceBase
    {
        /// <summary>
        /// В зависимости от типа инициализации объекта возвращает его имя
        /// </summary>
        /// <returns></returns>
        public abstract string GetDataSourceName();


        /// <summary>
        /// Производит "обратную" инициализацию объекта значениями, тсятнущимися из модели объекта.
        /// </summary>
        public abstract object LoadObject(object paramObject);

        /// <summary>
        /// Производит инициализацию модели объекта значениями, тсятнущимися из объекта.
        /// </summary>
        public abstract object SaveObject(object paramObject);
    }
    
}
