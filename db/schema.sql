-- Tables of the Core and Planning entity maps (PostgreSQL), with the rows the site needs first.
-- No foreign keys: stories use iteration_id 0 for the backlog.
CREATE TABLE IF NOT EXISTS users (
	user_id serial PRIMARY KEY,
	login text,
	email text,
	surname text,
	name text,
	password text
);

CREATE TABLE IF NOT EXISTS projects (
	project_id serial PRIMARY KEY,
	name text,
	description text,
	start_date timestamp,
	end_date timestamp
);

CREATE TABLE IF NOT EXISTS team (
	user_id integer NOT NULL,
	project_id integer NOT NULL,
	PRIMARY KEY (user_id, project_id)
);

-- A project plan is keyed like its project.
CREATE TABLE IF NOT EXISTS project_plans (
	project_id integer NOT NULL,
	project_plan_id integer GENERATED ALWAYS AS (project_id) STORED PRIMARY KEY
);

CREATE TABLE IF NOT EXISTS releases (
	release_id serial PRIMARY KEY,
	project_plan_id integer,
	name text,
	goal text,
	start_date timestamp,
	finish_date timestamp
);

CREATE TABLE IF NOT EXISTS iterations (
	iteration_id serial PRIMARY KEY,
	release_id integer,
	name text,
	description text,
	start_date timestamp,
	duration integer,
	velocity numeric
);

CREATE TABLE IF NOT EXISTS user_stories (
	user_story_id serial PRIMARY KEY,
	project_plan_id integer,
	iteration_id integer,
	user_id integer,
	risk_id integer,
	business_value_id integer,
	name text,
	description text,
	status integer,
	effort numeric,
	created_date timestamp,
	completed_date timestamp
);

CREATE TABLE IF NOT EXISTS business_value (
	business_value_id serial PRIMARY KEY,
	value text
);

CREATE TABLE IF NOT EXISTS risk (
	risk_id serial PRIMARY KEY,
	value text
);

INSERT INTO business_value (value) SELECT v FROM (VALUES ('High'), ('Medium'), ('Low')) AS s(v)
	WHERE NOT EXISTS (SELECT 1 FROM business_value);
INSERT INTO risk (value) SELECT v FROM (VALUES ('High'), ('Medium'), ('Low')) AS s(v)
	WHERE NOT EXISTS (SELECT 1 FROM risk);
INSERT INTO users (login, email, surname, name, password)
	SELECT 'admin', 'admin@localhost', 'Admin', 'Site', 'admin' WHERE NOT EXISTS (SELECT 1 FROM users WHERE login = 'admin');
