-- Schema of the database the services (002) use: framework (users, rights, logs), poradca (exports,
-- invoices), briratro (= Settings.DBSchema). Written from the SQL in 002; types follow what the C# reads:
--  * framework ids read as int (uzivatel_id, pristupove_pravo_id, log levels): integer.
--  * briratro ids returned by INSERT .. RETURNING are tested with `is long`: bigserial; file.file_id is
--    tested with `is int`: serial.
--  * poradca.faktura.datum_* are timestamps (DATE_PART('day', a - b) needs an interval).
--  * briratro.task.task_id is the primary key (GenerateTasks groups by it alone).
--  * No column may appear twice where the SQL names it unqualified: breeding has no active/type_id/file_id,
--    ear_number no breeding_id/zli_vli/animal_*_id/drove_id, pristupove_pravo no aktivny/platnost_*/uzivatel_id.
-- Code lists have fixed ids (the SQL and the enums name them), so their keys are plain integers.

CREATE SCHEMA framework;
CREATE SCHEMA poradca;
CREATE SCHEMA briratro;

-- ============================================================ framework
CREATE TABLE framework.uzivatel (
    uzivatel_id                     serial PRIMARY KEY,
    login                           text NOT NULL UNIQUE,
    heslo                           text,                      -- compared in clear text
    meno                            text,
    priezvisko                      text,
    email                           text,
    telefon                         text,
    aktivny                         boolean NOT NULL DEFAULT true,
    platnost_od                     timestamp NOT NULL DEFAULT now(),
    platnost_do                     timestamp,
    poznamka                        text,
    pocet_prihlaseni                integer,
    pocet_zlych_prihlaseni          integer,
    pocet_zlych_prihlaseni_aktualne integer,
    posledne_prihlasenie            timestamp
);
CREATE TABLE framework.pristupove_miesto (                   -- access place: the client id ("A" + MAC + "F")
    pristupove_miesto_id serial PRIMARY KEY,
    mac_adresa           text NOT NULL UNIQUE
);
CREATE TABLE framework.uzivatel_pristupove_miesto (
    uzivatel_id          integer NOT NULL,
    pristupove_miesto_id integer NOT NULL,
    PRIMARY KEY (uzivatel_id, pristupove_miesto_id)
);
CREATE TABLE framework.pristupove_pravo (                    -- ids = AccessRight values; children inherit a granted parent
    pristupove_pravo_id      integer PRIMARY KEY,
    pristupove_pravo_otec_id integer,
    nazov                    text
);
CREATE TABLE framework.uzivatel_pristupove_pravo (           -- Connect reads rows with platnost_do null; CheckRight any row
    uzivatel_id         integer NOT NULL,
    pristupove_pravo_id integer NOT NULL,
    aktivny             boolean NOT NULL DEFAULT true,
    platnost_od         timestamp NOT NULL DEFAULT now(),
    platnost_do         timestamp,
    PRIMARY KEY (uzivatel_id, pristupove_pravo_id)
);
CREATE TABLE framework.user_log_level (                      -- LogLevel values
    user_id      integer NOT NULL,
    log_level_id integer NOT NULL,
    PRIMARY KEY (user_id, log_level_id)
);
CREATE TABLE framework.user_service_log_level (              -- ServiceLogLevel values
    user_id              integer NOT NULL,
    service_log_level_id integer NOT NULL,
    PRIMARY KEY (user_id, service_log_level_id)
);
CREATE TABLE framework.log_audit (
    datum   timestamp NOT NULL DEFAULT now(),
    session text,
    metoda  text,
    popis   text
);
CREATE TABLE framework.log_error (
    datum     timestamp NOT NULL DEFAULT now(),
    session   text,
    metoda    text,
    popis     text,
    exception text
);

-- ============================================================ poradca
CREATE TABLE poradca.cis_subor_pripona (                     -- nazov is appended to the file name: '.xlsx'
    subor_pripona_id integer PRIMARY KEY,
    nazov            text NOT NULL
);
CREATE TABLE poradca.cis_export_status (
    status_id integer PRIMARY KEY,
    nazov     text NOT NULL
);
CREATE TABLE poradca.exporty (
    exporty_id       serial PRIMARY KEY,
    uzivatel_id      integer,
    status_id        integer,
    nazov_suboru     text,
    pripona_subor_id integer,
    obrazovka_nazov  text,
    task_id          integer,
    vytvoreny        timestamp NOT NULL DEFAULT now()
);
CREATE TABLE poradca.cis_mena (
    mena_id integer PRIMARY KEY,
    skratka text
);
CREATE TABLE poradca.firma (
    firma_id    serial PRIMARY KEY,
    ico text, dic text, icodph text, nazov text, sidlo_mesto text, sidlo_psc text, sidlo_ulica text
);
CREATE TABLE poradca.adresa (
    adresa_id serial PRIMARY KEY,
    nazov text, ico text, dic text, icodph text, ulica text, psc text, mesto text
);
CREATE TABLE poradca.subjekt (
    subjekt_id                 serial PRIMARY KEY,
    firma_id                   integer,
    aktualna_fakturacna_adresa integer
);
CREATE TABLE poradca.faktura (
    faktura_id                serial PRIMARY KEY,
    faktura_master_id         integer,
    firma_id                  integer,
    subjekt_id                integer,
    adresa_fakturacna_id      integer,
    mena_id                   integer,
    variabilny_symbol         text,
    datum_vystavenia          timestamp,
    datum_splatnosti          timestamp,
    datum_dodania             timestamp,
    cena_bez_dph              numeric(14,2),
    cena_s_dph                numeric(14,2),
    dph1_sadzba               numeric(5,2),
    dph2_sadzba               numeric(5,2),
    dph1_spolu                numeric(14,2),
    dph2_spolu                numeric(14,2),
    dph1_zaklad_dane          numeric(14,2),
    dph2_zaklad_dane          numeric(14,2),
    dph1_zaklad_dane_zlava    numeric(14,2),
    dph2_zaklad_dane_zlava    numeric(14,2),
    dph1_zaklad_dane_produkty numeric(14,2),
    dph2_zaklad_dane_produkty numeric(14,2),
    dobropis                  boolean,
    dobropis_kuhrade          numeric(14,2)
);

-- ============================================================ briratro
-- Text filters compare briratro.unaccent_string(column::text) with briratro.unaccent_string(:value).
CREATE EXTENSION unaccent SCHEMA public;
CREATE FUNCTION briratro.unaccent_string(text) RETURNS text
    LANGUAGE sql STABLE AS $$ SELECT public.unaccent('public.unaccent'::regdictionary, $1) $$;

-- code lists: QueryCis reads id + name, the *_Select variants only active rows
CREATE TABLE briratro.code_animal_type           (type_id    integer PRIMARY KEY, name text NOT NULL, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_animal_breed          (breed_id   integer PRIMARY KEY, name text NOT NULL, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_animal_gender         (gender_id  integer PRIMARY KEY, name text NOT NULL, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_animal_status         (status_id  integer PRIMARY KEY, name text NOT NULL, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.drove                      (drove_id   integer PRIMARY KEY, name text NOT NULL, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_insemination_type     (type_id    integer PRIMARY KEY, name text NOT NULL, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_stock_item_type       (type_id    integer PRIMARY KEY, name text NOT NULL, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_country               (country_id integer PRIMARY KEY, name text NOT NULL, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_check_type            (type_id    integer PRIMARY KEY, name text NOT NULL, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_check_aplication_type (type_id    integer PRIMARY KEY, name text NOT NULL, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_breed_document_type   (type_id    integer PRIMARY KEY, name text NOT NULL, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_breed_activity_status (status_id  integer PRIMARY KEY, name text NOT NULL, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_ear_number_type       (type_id    integer PRIMARY KEY, name text NOT NULL, active boolean NOT NULL DEFAULT true); -- 3 = excluded from the "already assigned" check
CREATE TABLE briratro.code_client_type           (type_id     integer PRIMARY KEY, name text NOT NULL, active boolean NOT NULL DEFAULT true); -- 3 = person (ClientView hides the company fields)
CREATE TABLE briratro.code_client_property       (property_id integer PRIMARY KEY, name text NOT NULL, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_task_type             (task_type_id        integer PRIMARY KEY, name text NOT NULL);  -- TaskType
CREATE TABLE briratro.code_task_interval         (task_interval_id    integer PRIMARY KEY, name text NOT NULL, value integer NOT NULL); -- value in days
CREATE TABLE briratro.code_task_status           (task_status_id      integer PRIMARY KEY, name text NOT NULL);  -- 1 open, 2 finished, 4 updated
CREATE TABLE briratro.code_task_object_type      (task_object_type_id integer PRIMARY KEY, name text NOT NULL);  -- TaskObjectType

CREATE TABLE briratro.file (                                 -- stored file = path || name [|| '_small'] || extension
    file_id       serial PRIMARY KEY,
    extension     text,
    name          text,
    original_name text,
    size          integer,
    path          text,
    deleted       boolean NOT NULL DEFAULT false,
    createdby     integer,
    datecreated   timestamp,
    tags          text,
    pathhistory   text,
    history       text
);
CREATE TABLE briratro.ear_number (
    ear_number_id        bigserial PRIMARY KEY,
    created_by_user_id   integer,
    created_timestamp    timestamp,
    ear_number           text NOT NULL,
    assigned_breeding_id bigint,
    type_id              integer,
    note                 text,
    active               boolean NOT NULL DEFAULT true
);
CREATE TABLE briratro.breeding (                             -- the animal card
    breeding_id          bigserial PRIMARY KEY,
    created_by_user_id   integer,
    created_timestamp    timestamp,
    name                 text,
    zli_vli              text,
    birth_date           date,
    animal_type_id       integer,
    animal_breed_id      integer,
    animal_gender_id     integer,
    animal_status_id     integer,
    drove_id             integer,
    provenance_farm      text,
    dna_checked          boolean,
    dna_checked_date     date,
    bonitation_date      date,
    children_owned_count integer,
    children_total_count integer,
    note                 text,
    ear_number_id        bigint
);
CREATE TABLE briratro.animal_pedigree (                      -- type_id = PedigreeType
    record_id          bigserial PRIMARY KEY,
    created_by_user_id integer,
    created_timestamp  timestamp,
    breeding_id        bigint NOT NULL,
    animal_id          bigint,
    parent_animal_id   bigint,
    type_id            integer
);
CREATE TABLE briratro.genealogy_connection (
    connection_id      bigserial PRIMARY KEY,
    parent_id          bigint NOT NULL,
    child_id           bigint NOT NULL,
    created_by_user_id integer,
    created_timestamp  timestamp,
    active             boolean NOT NULL DEFAULT true
);
CREATE TABLE briratro.breed_activity (
    activity_id             bigserial PRIMARY KEY,
    created_by_user_id      integer,
    created_timestamp       timestamp,
    breeding_id             bigint,
    status_change_timestamp timestamp,
    status_id               integer,
    note                    text,
    active                  boolean NOT NULL DEFAULT true
);
CREATE TABLE briratro.breed_document (
    document_id        bigserial PRIMARY KEY,
    created_by_user_id integer,
    created_timestamp  timestamp,
    breeding_id        bigint,
    name               text,
    note               text,
    file_id            integer,
    type_id            integer,
    active             boolean NOT NULL DEFAULT true
);
CREATE TABLE briratro.breed_photo (
    photo_id           bigserial PRIMARY KEY,
    created_by_user_id integer,
    created_timestamp  timestamp,
    breeding_id        bigint,
    note               text,
    file_id            integer,
    picture_taken      timestamp,
    profile_photo      boolean NOT NULL DEFAULT false,
    active             boolean NOT NULL DEFAULT true
);
CREATE TABLE briratro.breeding_file (
    record_id   bigserial PRIMARY KEY,
    file_id     integer,
    breeding_id bigint
);
CREATE TABLE briratro.growth_history (
    record_id            bigserial PRIMARY KEY,
    created_by_user_id   integer,
    created_timestamp    timestamp,
    breeding_id          bigint,
    ear_number           text,
    birth_date           date,
    birth_weight         numeric(10,2),
    days_date_120        date,
    days_weight_120      numeric(10,2),
    days_date_210        date,
    days_weight_210      numeric(10,2),
    days_date_365        date,
    days_weight_365      numeric(10,2),
    days_date_500        date,
    days_weight_500      numeric(10,2),
    height_in_crosses    numeric(10,2),
    measure_crosses_date date,
    date_of_bonitation   date,
    active               boolean NOT NULL DEFAULT true
);
CREATE TABLE briratro.insemination_history (
    insemination_id      bigserial PRIMARY KEY,
    created_by_user_id   integer,
    created_timestamp    timestamp,
    date_of_insemination timestamp,
    breeding_id          bigint,                              -- the inseminated animal's bull
    animal_id            bigint,
    insemination_dose_id bigint,                              -- stock_invertory.item_id
    type_id              integer,
    success              boolean,
    active               boolean NOT NULL DEFAULT true
);
CREATE TABLE briratro.stock_invertory (                      -- sic, as the SQL spells it
    item_id            bigserial PRIMARY KEY,
    created_by_user_id integer,
    created_timestamp  timestamp,
    item_type_id       integer,
    price_without_vat  numeric(14,2),
    client_id          bigint,
    breeding_id        bigint,
    total_count        integer,
    used_count         integer,
    damaged_count      integer,
    note               text
);
CREATE TABLE briratro.veterinary_check (
    check_id           bigserial PRIMARY KEY,
    created_by_user_id integer,
    created_timestamp  timestamp,
    breeding_id        bigint,
    drove_id           integer,
    date_of_check      timestamp,
    check_type_id      integer,
    aplication_type_id integer,
    diagnose           text,
    vet_action         text,
    medicament         text,
    quantity           text,                                  -- bound from text boxes
    check_duration     text,
    ear_number         text,
    active             boolean NOT NULL DEFAULT true
);
CREATE TABLE briratro.deworming (
    deworming_id       bigserial PRIMARY KEY,
    created_by_user_id integer,
    created_timestamp  timestamp,
    breeding_id        bigint,
    date_of_deworming  timestamp,
    medicament         text,
    medicament_amount  text,
    note               text,
    active             boolean NOT NULL DEFAULT true
);
CREATE TABLE briratro.client (
    client_id          bigserial PRIMARY KEY,
    created_by_user_id integer,
    created_timestamp  timestamp,
    name               text,
    surname            text,
    company_name       text,
    street             text,
    building_number    text,
    city               text,
    email              text,
    phone              text,
    ico                text,
    dic                text,
    icdph              text,
    country_id         integer,
    note               text,
    active             boolean NOT NULL DEFAULT true,
    type_id            integer,                               -- type_id .. birthdate, first_name, surr_name: the car-rental ClientView's fields (name = its "Názov", country_id its "Štát")
    property_id        integer,
    post_code          text,
    rent_number        text,
    id_card_number     text,
    driving_licence_number text,
    birthdate          date,
    first_name         text,                                  -- first_name, surr_name: the car-rental ClientView's Meno and Priezvisko
    surr_name          text
);
CREATE TABLE briratro.client_contact (
    contact_id         bigserial PRIMARY KEY,
    client_id          bigint,
    created_by_user_id integer,
    created_timestamp  timestamp,
    name               text,
    surname            text,
    email              text,
    phone              text,
    note               text,
    function           text,
    active             boolean NOT NULL DEFAULT true
);
CREATE TABLE briratro.client_photos (client_id bigint, file_id integer);  -- PhotoAdd with tableName "client_photos"
CREATE TABLE briratro.client_log (                           -- FrameworkService.AddLogRecord
    logged_by_client_id integer,
    valid_from timestamp, valid_to timestamp,
    client_id bigint,
    name text, surr_name text, first_name text, company_name text, street text, city text, post_code text,
    state_id integer, type_id integer, property_id integer,
    ico text, dic text, icdph text, rent_number text, email text, phone_number text,
    id_card_number text, driving_licence_number text, birthdate date,
    active boolean
);
CREATE TABLE briratro.task (
    task_id             bigserial PRIMARY KEY,
    created_by_user_id  integer,
    created_timestamp   timestamp,
    changed_timestamp   timestamp,
    name                text,
    description         text,
    notice              text,
    task_status_id      integer,
    task_type_id        integer,
    deadline            timestamp,
    deadline_days       integer,
    task_interval_id    integer,
    finished_timestamp  timestamp,
    finished_by_user_id integer,
    task_object_id      bigint,
    task_object_data    text,                                 -- written as a number, read with ::int8
    task_object_type_id integer,
    active              boolean NOT NULL DEFAULT true
);
CREATE TABLE briratro.task_assignment (
    task_id            bigint NOT NULL,
    assignment_type_id integer,
    assigned_user_id   integer NOT NULL
);

-- car-rental tables: cars, their code lists, owners and holders (read by the car card report too, ReportsInternalServices.GenerateTemplateCar), placements, price lists
CREATE TABLE briratro.code_manufacturer           (manufacturer_id           integer PRIMARY KEY, name text, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_model                  (model_id                  integer PRIMARY KEY, name text, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_wheel_drive            (wheel_drive_id            integer PRIMARY KEY, name text, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_fuel                   (fuel_id                   integer PRIMARY KEY, name text, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_transmission           (transmission_id           integer PRIMARY KEY, name text, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_color                  (color_id                  integer PRIMARY KEY, name text, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_vehicle_classification (vehicle_classification_id integer PRIMARY KEY, name text, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_car_status             (car_status_id             integer PRIMARY KEY, name text, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_car_class              (car_class_id              integer PRIMARY KEY, name text, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_filial                 (filial_id                 integer PRIMARY KEY, name text, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_car_item               (car_item_id               integer PRIMARY KEY, name text, active boolean NOT NULL DEFAULT true);  -- extras rented with a car
CREATE TABLE briratro.car (
    car_id                    bigserial PRIMARY KEY,
    manufacturer_id integer, model_id integer, wheel_drive_id integer, fuel_id integer, transmission_id integer,
    color_id integer, vehicle_classification_id integer, car_status_id integer, car_class_id integer,
    engine_capacity           numeric(10,2),
    plate_number              text,
    manufactured_year         text,
    first_registration        date,
    unregistered              date,
    note                      text,
    vin                       text,
    active                    boolean NOT NULL DEFAULT true
);
CREATE TABLE briratro.car_owner  (car_owner_id  bigserial PRIMARY KEY, car_id bigint, owner_client_id bigint,  date_from timestamp, date_to timestamp, note text, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.car_holder (car_holder_id bigserial PRIMARY KEY, car_id bigint, holder_client_id bigint, date_from timestamp, date_to timestamp, note text, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.car_photos (car_id bigint, file_id integer, profile_photo boolean NOT NULL DEFAULT false);
CREATE TABLE briratro.car_placement (car_id bigint, filial_id integer, date_from timestamp, date_to timestamp);  -- the car stands at a filial
-- price lists: a price for a rental of so many days, from the catalogue or agreed with one client
CREATE TABLE briratro.car_price             (car_id bigint, days integer, price numeric(10,2), PRIMARY KEY (car_id, days));
CREATE TABLE briratro.client_car_price      (client_id bigint, car_id bigint, days integer, price numeric(10,2), PRIMARY KEY (client_id, car_id, days));
CREATE TABLE briratro.car_item_price        (car_item_id integer, days integer, price numeric(10,2), PRIMARY KEY (car_item_id, days));
CREATE TABLE briratro.client_car_item_price (client_id bigint, car_item_id integer, days integer, price numeric(10,2), PRIMARY KEY (client_id, car_item_id, days));

-- car-rental requirements, their offers (cars offered from a base) and orders (cars ordered from a base): RequirementInternalService, OrderInternalService
CREATE TABLE briratro.code_requirement_type   (requirement_type_id   integer PRIMARY KEY, name text, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_requirement_status (requirement_status_id integer PRIMARY KEY, name text, active boolean NOT NULL DEFAULT true);  -- 1 new, 2 completed, 3 cancelled, 4 offers sent
CREATE TABLE briratro.code_route_type         (route_type_id         integer PRIMARY KEY, name text, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_payment_type       (payment_type_id       integer PRIMARY KEY, name text, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.code_offer_status       (offer_status_id       integer PRIMARY KEY, name text, active boolean NOT NULL DEFAULT true);  -- 5 cancelled
CREATE TABLE briratro.code_order_status       (order_status_id       integer PRIMARY KEY, name text, active boolean NOT NULL DEFAULT true);  -- 5 cancelled (OrderStates.Cancel)
CREATE TABLE briratro.requirement (
    requirement_id        bigserial PRIMARY KEY,
    created_by_user_id    integer,
    created_timestamp     timestamp,
    client_id             bigint,
    date_from             timestamp,
    date_to               timestamp,
    pickup_place          text,
    pickup_time           timestamp,
    return_place          text,
    return_time           timestamp,
    limit_km              numeric(12,2),
    limit_hour_price      numeric(12,3),
    requirement_type_id   integer,
    route_type_id         integer,
    payment_type_id       integer,
    requirement_status_id integer NOT NULL DEFAULT 1,
    description           text,
    order_id              bigint,                             -- the order made for it
    active                boolean NOT NULL DEFAULT true
);
CREATE TABLE briratro.offer (
    offer_id           bigserial PRIMARY KEY,
    created_by_user_id integer,
    created_timestamp  timestamp,
    requirement_id     bigint,
    client_id          bigint,                                -- the requirement's client
    offer_status_id    integer,
    date_from          timestamp,
    date_to            timestamp,
    note               text,
    sent_timestamp     timestamp,                             -- SendOffers
    sent_by_user_id    integer,
    active             boolean NOT NULL DEFAULT true
);
CREATE TABLE briratro.offer_item (offer_id bigint, car_id bigint, filial_id integer, PRIMARY KEY (offer_id, car_id));
CREATE TABLE briratro.car_order (
    order_id           bigserial PRIMARY KEY,
    created_by_user_id integer,
    created_timestamp  timestamp,
    requirement_id     bigint,
    client_id          bigint,
    order_status_id    integer,
    date_from          timestamp,
    date_to            timestamp,
    note               text,
    active             boolean NOT NULL DEFAULT true
);
CREATE TABLE briratro.order_car (order_car_id bigserial PRIMARY KEY, order_id bigint, car_id bigint, filial_id integer);

-- check and return protocols of an ordered car (CheckProtocolView, ReturnProtocolView); data = the serialized TemplateProtocolsData
CREATE TABLE briratro.code_protocol_type   (protocol_type_id   integer PRIMARY KEY, name text, active boolean NOT NULL DEFAULT true);  -- 1 check, 2 return
CREATE TABLE briratro.code_protocol_status (protocol_status_id integer PRIMARY KEY, name text, active boolean NOT NULL DEFAULT true);  -- 2 cancelled
CREATE TABLE briratro.order_car_protocol (
    protocol_id         bigserial PRIMARY KEY,
    protocol_type_id    integer,
    order_car_id        bigint,
    check_protocol_id   bigint,                               -- a return protocol's check protocol
    protocol_status_id  integer,
    created_by_user_id  integer,
    created_timestamp   timestamp,
    modified_by_user_id integer,
    modified_timestamp  timestamp,
    data                text,
    active              boolean NOT NULL DEFAULT true
);
CREATE TABLE briratro.order_car_check_protocol_photos (protocol_id bigint, file_id integer);   -- PhotoAdd with tableName "order_car_check_protocol_photos"
CREATE TABLE briratro.order_car_return_protocol_photos (protocol_id bigint, file_id integer);  -- e_files_0 with tableName "order_car_return_protocol_photos"

-- invoices of an order (OrderInvoiceView)
CREATE TABLE briratro.code_invoice_type (invoice_type_id integer PRIMARY KEY, name text, active boolean NOT NULL DEFAULT true);
CREATE TABLE briratro.order_invoice (
    order_invoice_id   bigserial PRIMARY KEY,
    order_id           bigint,
    invoice_number     bigint,
    due_date           timestamp,
    price              numeric(12,2),
    invoice_type_id    integer,
    paid               boolean NOT NULL DEFAULT false,
    created_by_user_id integer,
    created_timestamp  timestamp,
    active             boolean NOT NULL DEFAULT true
);
